/*
 * Wraps one mapped tag row together with a Status, so a single data contract returns both the
 * entity and the call outcome. Both members are plain fields with no checks, so either may reach
 * the serializer as null.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Web;
using System.Data.Linq.Mapping;

namespace IdeaMachineAPI
{
    // Data Structure Object for Tags
	[DataContract]
	public class TagDSO
	{
		private Status _status;
		private tag _tag;
		
		[DataMember]
		public Status Status
		{
			get { return _status; }
			set { _status = value; }
		}
		
		[DataMember]
		public tag Tag
		{
			get { return _tag; }
			set { _tag = value; }
		}
	}
}

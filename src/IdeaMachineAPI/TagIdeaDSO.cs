/*
 * Pairs a tag_idea row, which links a tag to an idea, with a Status in one data contract. Both
 * members are plain fields with no validation, so nulls pass through to the serializer unchanged.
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
    // Data Structure Object for Tag Idea Relationships
	[DataContract]
	public class TagIdeaDSO
	{
		private Status _status;
		private tag_idea _tag_idea;
		
		[DataMember]
		public Status Status
		{
			get { return _status; }
			set { _status = value; }
		}

		[DataMember]
		public tag_idea TagIdea
		{
			get { return _tag_idea; }
			set { _tag_idea = value; }
		}
	}
}

using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Web;
using System.Data.Linq.Mapping;
using DataModel;

namespace IdeaMachineAPI
{
    // Data Structure Object for Remarks
    [DataContract]
    public class RemarkDSO
    {
        /// <summary>
        /// Holds the outcome of the call; the client should read it before trusting Remark.
        /// </summary>
        private Status _status;
        private remark _remark;

        [DataMember]
        public Status Status
        {
            get { return _status; }
            set { _status = value; }
        }

        [DataMember]
        public remark Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }

        [DataMember]
        public user User
        {
            // Opens a new users context per read and matches the author by email; First throws if
            // Remark is null or no user has that email. The password is cleared on the returned copy so
            // it is never serialized; nothing is submitted, so the stored value is untouched.
            get { user author = (from x in new UsersDataContext().users where x.email.Equals(Remark.author) select x).First(); author.password = null; return author; }
            // Only copies the email into the remark's author; the user object itself is not
            // stored.
            set { this.Remark.author = value.email; }
        }
    }
}

/*
 * Wraps an idea with a status, a rating flag and a claimer name for serialization, and looks up
 * the idea's author whenever User is read.
 */
using DataModel;
using System;
using System.Linq;

namespace IdeaMachineAPI {
    [System.Runtime.Serialization.DataContract]
    public class IdeaDSO {

        private Status _status;
        private idea _idea;

        [System.Runtime.Serialization.DataMember]
        public Status Status {
            get { return _status; }
            set { _status = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public idea Idea {
            get { return _idea; }
            set { _idea = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public user User {
            get {
                // Each read queries a new context for the user whose email equals Idea.author.
                // First throws if none matches, and the password is nulled on the returned object
                // before it is serialized.
                user author = new UsersDataContext().users.First(x => x.email.Equals(Idea.author));
                author.password = null;
                return author;
            }
            set {
                // Writing User only stores the email into the idea's author; Idea must already be
                // set.
                Idea.author = value.email;
            }
        }

        [System.Runtime.Serialization.DataMember]
        public Int32 HasRated { get; set; }

        [System.Runtime.Serialization.DataMember]
        public String ClaimerUserName { get; set; }
    }
}

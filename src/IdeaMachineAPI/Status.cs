/*
 * Carries an outcome string and a message that the DSO classes pair with their payload, so a
 * client reads the result and its explanation from one serialized object.
 */
using System;
using System.Runtime.Serialization;

namespace IdeaMachineAPI
{
    // Data Structure Object for Status
    [DataContract]
    public class Status
    {
        private string _status;
        private string _message;

        [DataMember]
        public string Stat
        {
            get { return _status; }
            set { _status = value; }
        }

        [DataMember]
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }
    }
}

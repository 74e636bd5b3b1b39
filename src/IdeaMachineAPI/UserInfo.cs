/*
 * Holds six per-user counters and averages as plain integers for serialization. Nothing here
 * computes them, so whoever fills an instance keeps them consistent. Every field defaults to zero,
 * so an unset member serializes as 0 rather than being left out.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Web;

namespace IdeaMachineAPI
{
    // Data Structure Object for Personalized User Statistics
    [DataContract]
    public class UserInfo
    {
        private int ideasContributed;
        private int ideasRead;
        /// <summary>
        /// Integer average: a fractional mean such as 3.6 must be rounded or truncated before it is
        /// stored, and that conversion decides whether the client sees 3 or 4.
        /// </summary>
        private int avgScore;
        private int avgGvnScore;
        private int remarksTotal;
        private int remarksGvnTotal;

        [DataMember]
        public int IdeasContributed
        {
            get { return ideasContributed; }
            set { ideasContributed = value; }
        }

        [DataMember]
        public int IdeasRead
        {
            get { return ideasRead; }
            set { ideasRead = value; }
        }

        [DataMember]
        public int AvgScore
        {
            get { return avgScore; }
            set { avgScore = value; }
        }

        [DataMember]
        public int AvgGvnScore
        {
            get { return avgGvnScore; }
            set { avgGvnScore = value; }
        }

        [DataMember]
        public int RemarksTotal
        {
            get { return remarksTotal; }
            set { remarksTotal = value; }
        }

        [DataMember]
        public int RemarksGvnTotal
        {
            get { return remarksGvnTotal; }
            set { remarksGvnTotal = value; }
        }
    }
}

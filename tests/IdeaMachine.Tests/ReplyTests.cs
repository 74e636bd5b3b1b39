using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using IdeaMachineAPI;
using Xunit;

namespace IdeaMachine.Tests
{
	public class ReplyTests
	{
		internal static string Json(object reply)
		{
			var stream = new MemoryStream();
			new DataContractJsonSerializer(reply.GetType()).WriteObject(stream, reply);
			return Encoding.UTF8.GetString(stream.ToArray());
		}

		// Job 6: tag, tag link and user statistics replies carry the values set, under the declared names.
		[Fact]
		public void TagTagIdeaAndUserInfoRepliesCarryTheirValues()
		{
			var ok = new Status { Stat = "OK", Message = "found" };
			var tag = Json(new TagDSO { Status = ok, Tag = new tag { guid = "t1", tagtext = "green" } });
			Assert.Equal("{\"Status\":{\"Message\":\"found\",\"Stat\":\"OK\"},\"Tag\":{\"guid\":\"t1\",\"tagtext\":\"green\"}}", tag);

			var link = Json(new TagIdeaDSO { Status = ok, TagIdea = new tag_idea { guid = "l1", idea_id = "i1", tag_id = "t1" } });
			Assert.Equal("{\"Status\":{\"Message\":\"found\",\"Stat\":\"OK\"},\"TagIdea\":{\"guid\":\"l1\",\"idea_id\":\"i1\",\"rating\":null,\"tag_id\":\"t1\"}}", link);

			var info = Json(new UserInfo { IdeasContributed = 1, IdeasRead = 2, AvgScore = 3, AvgGvnScore = 4, RemarksTotal = 5, RemarksGvnTotal = 6 });
			Assert.Equal("{\"AvgGvnScore\":4,\"AvgScore\":3,\"IdeasContributed\":1,\"IdeasRead\":2,\"RemarksGvnTotal\":6,\"RemarksTotal\":5}", info);
		}
	}
}

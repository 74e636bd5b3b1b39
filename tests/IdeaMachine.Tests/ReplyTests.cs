using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using DataModel;
using IdeaMachineAPI;
using Xunit;

namespace IdeaMachine.Tests
{
	[Collection("database")]
	public class ReplyTests
	{
		static string Json(object reply)
		{
			var stream = new MemoryStream();
			new DataContractJsonSerializer(reply.GetType()).WriteObject(stream, reply);
			return Encoding.UTF8.GetString(stream.ToArray());
		}

		/// <summary>
		/// A new context per call, submitted at once, so the row is visible to any context that
		/// reads it later.
		/// </summary>
		static void StoreUser(user author)
		{
			var users = new UsersDataContext();
			users.users.InsertOnSubmit(author);
			users.SubmitChanges();
		}

		// The idea reply carries the author found by e-mail, password cleared; without such a user it fails.
		[Fact]
		public void IdeaReplyCarriesItsAuthorWithoutPassword()
		{
			var reply = new IdeaDSO { Status = new Status { Stat = "OK" }, Idea = new IdeaMachineAPI.idea { guid = "d1", name = "Bees" }, HasRated = 1, ClaimerUserName = "gil" };
			// The assigned user carries only an e-mail, and the next assertion shows it becomes
			// the idea's author.
			reply.User = new user { email = "eve@example.org" };
			Assert.Equal("eve@example.org", reply.Idea.author);
			// eve is stored only after User was set, yet the JSON holds her username. The user is
			// therefore looked up when the reply is serialized, not when User is assigned.
			StoreUser(new user { email = "eve@example.org", password = "secret", username = "eve" });
			var ideas = new IdeaDataContext();
			ideas.ideas.InsertOnSubmit(reply.Idea);
			ideas.SubmitChanges();

			string json = Json(reply);
			// StartsWith and EndsWith leave the idea's other members unchecked.
			Assert.StartsWith("{\"ClaimerUserName\":\"gil\",\"HasRated\":1,\"Idea\":{\"author\":\"eve@example.org\",", json);
			Assert.EndsWith("\"Status\":{\"Message\":null,\"Stat\":\"OK\"},\"User\":{\"created_at\":null,\"email\":\"eve@example.org\",\"maxclaims\":null,\"message\":null,\"password\":null,\"score\":null,\"username\":\"eve\"}}", json);
			// The password is cleared only in the reply. The stored row still has it.
			Assert.Equal("secret", new UsersDataContext().users.Single(u => u.email == "eve@example.org").password);

			reply.Idea.author = "nobody@example.org";
			// With no user for the author's e-mail, serialization fails. The
			// InvalidOperationException arrives wrapped, so the test checks the innermost
			// exception.
			Assert.IsType<System.InvalidOperationException>(Assert.ThrowsAny<System.Exception>(() => Json(reply)).GetBaseException());
		}

		// The remark reply carries the remark and its author's record, password cleared.
		[Fact]
		public void RemarkReplyCarriesItsAuthor()
		{
			var reply = new RemarkDSO { Status = new Status { Stat = "OK" }, Remark = new IdeaMachineAPI.remark { guid = "f1", text = "Agreed" } };
			reply.User = new user { email = "fay@example.org" };
			StoreUser(new user { email = "fay@example.org", password = "pw", username = "fay", score = 3 });
			var remarks = new RemarkDataContext();
			remarks.remarks.InsertOnSubmit(reply.Remark);
			remarks.SubmitChanges();

			string json = Json(reply);
			Assert.StartsWith("{\"Remark\":{\"author\":\"fay@example.org\",\"created_at\":null,\"guid\":\"f1\",\"idea_id\":null,\"text\":\"Agreed\"},\"Status\":{\"Message\":null,\"Stat\":\"OK\"},\"User\":{\"created_at\":null,\"email\":\"fay@example.org\",", json);
			// score 3 comes from the stored row, since the assigned user had only an e-mail.
			Assert.EndsWith("\"password\":null,\"score\":3,\"username\":\"fay\"}}", json);
		}

		// Tag, tag link and user statistics replies carry the values set, under the declared names.
		[Fact]
		public void TagTagIdeaAndUserInfoRepliesCarryTheirValues()
		{
			var ok = new Status { Stat = "OK", Message = "found" };
			var tag = Json(new TagDSO { Status = ok, Tag = new IdeaMachineAPI.tag { guid = "t1", tagtext = "green" } });
			Assert.Equal("{\"Status\":{\"Message\":\"found\",\"Stat\":\"OK\"},\"Tag\":{\"guid\":\"t1\",\"tagtext\":\"green\"}}", tag);

			var link = Json(new TagIdeaDSO { Status = ok, TagIdea = new IdeaMachineAPI.tag_idea { guid = "l1", idea_id = "i1", tag_id = "t1" } });
			// A tag link with no rating set is written with "rating":null, not left out.
			Assert.Equal("{\"Status\":{\"Message\":\"found\",\"Stat\":\"OK\"},\"TagIdea\":{\"guid\":\"l1\",\"idea_id\":\"i1\",\"rating\":null,\"tag_id\":\"t1\"}}", link);

			var info = Json(new UserInfo { IdeasContributed = 1, IdeasRead = 2, AvgScore = 3, AvgGvnScore = 4, RemarksTotal = 5, RemarksGvnTotal = 6 });
			Assert.Equal("{\"AvgGvnScore\":4,\"AvgScore\":3,\"IdeasContributed\":1,\"IdeasRead\":2,\"RemarksGvnTotal\":6,\"RemarksTotal\":5}", info);
		}
	}
}

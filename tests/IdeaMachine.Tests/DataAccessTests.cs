using System.Linq;
using DataModel;
using IdeaMachineAPI;
using Xunit;

namespace IdeaMachine.Tests
{
	[Collection("database")]
	public class DataAccessTests
	{
		// Every per-table context stores, queries, changes and deletes rows through its default constructor.
		[Fact]
		public void PerTableContextsStoreQueryChangeAndDeleteRows()
		{
			var users = new UsersDataContext();
			users.users.InsertAllOnSubmit(new[] {
				new user { email = "ann@example.org", password = "a1", username = "ann" },
				new user { email = "bob@example.org", password = "b2", username = "bob", score = 7 } });
			users.SubmitChanges();
			var ideas = new IdeaDataContext();
			ideas.ideas.InsertOnSubmit(new IdeaMachineAPI.idea { guid = "i1", name = "Bike lanes", author = "ann@example.org", claimer = "bob@example.org" });
			ideas.SubmitChanges();
			var remarks = new RemarkDataContext();
			remarks.remarks.InsertAllOnSubmit(new[] {
				new IdeaMachineAPI.remark { guid = "r1", text = "Yes", author = "bob@example.org", idea_id = "i1" },
				new IdeaMachineAPI.remark { guid = "r2", text = "Where?", author = "ann@example.org", idea_id = "i1" } });
			remarks.SubmitChanges();
			var tags = new TagDataContext();
			tags.tags.InsertOnSubmit(new IdeaMachineAPI.tag { guid = "t1", tagtext = "green" });
			tags.SubmitChanges();
			var links = new TagIdeaDataContext();
			links.tag_ideas.InsertOnSubmit(new IdeaMachineAPI.tag_idea { guid = "l1", idea_id = "i1", tag_id = "t1", rating = 4 });
			links.SubmitChanges();
			var userIdeas = new UserIdeaDataContext();
			userIdeas.user_ideas.InsertOnSubmit(new IdeaMachineAPI.user_idea { guid = "u1", idea_id = "i1", user_id = "bob@example.org", claimed = 1 });
			userIdeas.SubmitChanges();

			// A fresh context per check means no cached entity can satisfy the query.
			Assert.Equal(7, new UsersDataContext().users.First(u => u.username == "bob").score);
			Assert.Equal("Bike lanes", new IdeaDataContext().ideas.Where(i => i.claimer == "bob@example.org").Single().name);
			Assert.Equal(2, new RemarkDataContext().remarks.Count(r => r.idea_id == "i1"));
			Assert.Equal(4, new TagIdeaDataContext().tag_ideas.First(l => l.tag_id == "t1").rating);
			Assert.Equal(1, new UserIdeaDataContext().user_ideas.Where(u => u.idea_id == "i1").Single().claimed);

			// Changing a tracked object and then calling SubmitChanges on the same context writes
			// the update. The new context below confirms that it reached the table.
			tags.tags.First(t => t.guid == "t1").tagtext = "blue";
			tags.SubmitChanges();
			Assert.Equal("blue", new TagDataContext().tags.First(t => t.guid == "t1").tagtext);
			// DeleteOnSubmit needs an object this context tracks, so the remark is fetched through
			// remarks instead of being built anew.
			remarks.remarks.DeleteOnSubmit(remarks.remarks.First(r => r.guid == "r1"));
			remarks.SubmitChanges();
			// Of the two remarks on i1, only r2 is left.
			Assert.Equal(new[] { "r2" }, new RemarkDataContext().remarks.Where(r => r.idea_id == "i1").Select(r => r.guid).ToArray());
		}
	}
}

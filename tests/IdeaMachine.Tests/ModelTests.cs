/*
 * A DataModel object graph is built by setting association properties only. The test checks that
 * each assignment fills the matching key column. Only the two users are inserted, and
 * SubmitChanges also stores the idea, remark, tag link, tag and user_idea rows reachable from
 * them. A second context then reads the graph back. Assert.Same checks that a context hands out
 * one instance per key, whichever association reaches it.
 */
using System.Data.Linq;
using System.Linq;
using DataModel;
using Xunit;

namespace IdeaMachine.Tests
{
	[Collection("database")]
	public class ModelTests
	{
		// Linking objects keeps their keys in step, the links are stored and walked both ways.
		[Fact]
		public void AssociationsKeepKeysInStepAndWalkBothWays()
		{
			var cy = new user { email = "cy@example.org", password = "c", username = "cy" };
			var dee = new user { email = "dee@example.org", password = "d", username = "dee" };
			var idea = new idea { guid = "m1", name = "Roof garden", user = cy, user1 = dee };
			var remark = new remark { guid = "m1-r", text = "Nice", idea = idea, user = dee };
			var link = new tag_idea { guid = "m1-l", idea = idea, tag = new tag { guid = "m1-t", tag1 = "roof" } };
			var row = new user_idea { guid = "m1-u", idea = idea, user = dee, favorited = 1 };
			Assert.Equal(new[] { "cy@example.org", "dee@example.org", "m1", "dee@example.org", "m1", "m1-t", "m1", "dee@example.org" },
				new[] { idea.author, idea.claimer, remark.idea_id, remark.author, link.idea_id, link.tag_id, row.idea_id, row.user_id });
			// Once the idea association holds an object, assigning the key column directly throws,
			// so key and association cannot disagree.
			Assert.Throws<ForeignKeyReferenceAlreadyHasValueException>(() => remark.idea_id = "m2");
			var db = new DataModelDataContext();
			// Setting idea.user, remark.user and similar properties added those objects to cy's
			// and dee's collections, which is how inserting only the users reaches the rest.
			db.users.InsertAllOnSubmit(new[] { cy, dee });
			db.SubmitChanges();

			var read = new DataModelDataContext();
			var stored = read.ideas.Single(i => i.guid == "m1");
			Assert.Equal("cy", stored.user.username);
			Assert.Equal("dee", stored.user1.username);
			Assert.Equal("Nice", stored.remarks.Single().text);
			Assert.Equal("roof", stored.tag_ideas.Single().tag.tag1);
			Assert.Equal(1, stored.user_ideas.Single().favorited);
			Assert.Same(stored, read.users.Single(u => u.username == "cy").ideas.Single());
			var claimer = read.users.Single(u => u.username == "dee");
			// dee only claims the idea, so ideas (authored) is empty while ideas1 (claimed) holds
			// it.
			Assert.Empty(claimer.ideas);
			Assert.Same(stored, claimer.ideas1.Single());
			Assert.Same(stored.remarks.Single(), claimer.remarks.Single());
			Assert.Same(stored.user_ideas.Single(), claimer.user_ideas.Single());
			Assert.Same(stored, read.tags.Single(t => t.guid == "m1-t").tag_ideas.Single().idea);
			// The same rule holds for an idea loaded from the database.
			Assert.Throws<ForeignKeyReferenceAlreadyHasValueException>(() => stored.author = "dee@example.org");
		}
	}
}

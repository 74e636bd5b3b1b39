/*
 * Tables are filled in order (users, ideas, remarks, tags, tag links, user-idea rows), and each
 * context submits before the next table starts, so every e-mail or guid a row refers to is already
 * stored. Reads then go through one DataModelDataContext to follow the garden idea's associations.
 * The reply objects are built from rows of both models and written as JSON. The run suffix is the
 * only state the steps share; it ties every key of one run together.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using DataModel;
using IdeaMachineAPI;

namespace IdeaMachineExample
{
	/// <summary>
	/// Stores two users with their ideas, remarks, tags and ratings through the per-table contexts, walks
	/// one idea through the full data model and prints the JSON replies. Keys are new on every run.
	/// </summary>
	static class Program
	{
		static void Main()
		{
			// The first 8 of the 32 hex digits of a new Guid ("N" format has no dashes) make this
			// run's e-mails and guids differ from those of earlier runs against the same database.
			string run = Guid.NewGuid().ToString("N").Substring(0, 8);
			string ann = "ann." + run + "@example.org", bob = "bob." + run + "@example.org";
			string garden = "garden-" + run, racks = "racks-" + run, green = "green-" + run, outdoor = "outdoor-" + run;

			var users = new UsersDataContext();
			users.users.InsertAllOnSubmit(new[] {
				new user { email = ann, password = "ann-secret", username = "ann", created_at = "2026-12-14", score = 12 },
				new user { email = bob, password = "bob-secret", username = "bob", created_at = "2026-12-14", maxclaims = 3 } });
			users.SubmitChanges();
			var ideas = new IdeaDataContext();
			ideas.ideas.InsertAllOnSubmit(new[] {
				new IdeaMachineAPI.idea { guid = garden, name = "Roof garden", text = "Grow vegetables on the roof.", author = ann, claimer = bob, up_for_grabs = 1, score = 9 },
				new IdeaMachineAPI.idea { guid = racks, name = "Bike racks", text = "More racks by the door.", author = bob, up_for_grabs = 1, score = 3 } });
			ideas.SubmitChanges();
			var remarks = new RemarkDataContext();
			remarks.remarks.InsertAllOnSubmit(new[] {
				new IdeaMachineAPI.remark { guid = "r1-" + run, text = "I can build the beds.", author = bob, idea_id = garden },
				new IdeaMachineAPI.remark { guid = "r2-" + run, text = "Thanks, Bob!", author = ann, idea_id = garden },
				new IdeaMachineAPI.remark { guid = "r3-" + run, text = "Covered ones, please.", author = ann, idea_id = racks } });
			remarks.SubmitChanges();
			var tags = new TagDataContext();
			tags.tags.InsertAllOnSubmit(new[] { new IdeaMachineAPI.tag { guid = green, tagtext = "green" }, new IdeaMachineAPI.tag { guid = outdoor, tagtext = "outdoor" } });
			tags.SubmitChanges();
			var links = new TagIdeaDataContext();
			links.tag_ideas.InsertAllOnSubmit(new[] {
				new IdeaMachineAPI.tag_idea { guid = "l1-" + run, idea_id = garden, tag_id = green, rating = 5 },
				new IdeaMachineAPI.tag_idea { guid = "l2-" + run, idea_id = garden, tag_id = outdoor },
				new IdeaMachineAPI.tag_idea { guid = "l3-" + run, idea_id = racks, tag_id = outdoor } });
			links.SubmitChanges();
			var userIdeas = new UserIdeaDataContext();
			userIdeas.user_ideas.InsertAllOnSubmit(new[] {
				new IdeaMachineAPI.user_idea { guid = "u1-" + run, idea_id = garden, user_id = bob, rating = 5, claimed = 1, favorited = 1 },
				new IdeaMachineAPI.user_idea { guid = "u2-" + run, idea_id = racks, user_id = ann, rating = 3 } });
			userIdeas.SubmitChanges();

			var model = new DataModelDataContext();
			// Single throws unless exactly one idea has this guid, and the run suffix keeps it to
			// one.
			var idea = model.ideas.Single(i => i.guid == garden);
			// user is the author and user1 the claimer, so this prints "Roof garden by ann,
			// claimed by bob" and then the tags green and outdoor in whatever order the query
			// returns them.
			Console.WriteLine("{0} by {1}, claimed by {2}; tags: {3}", idea.name, idea.user.username, idea.user1.username,
				string.Join(", ", idea.tag_ideas.Select(l => l.tag.tag1)));
			foreach (var remark in idea.remarks)
				Console.WriteLine("  {0}: {1}", remark.user.username, remark.text);

			var ok = new Status { Stat = "OK", Message = "" };
			// The Idea comes from the IdeaDataContext, as an IdeaMachineAPI.idea, while the
			// claimer's name is read through the DataModel association. HasRated is set by hand.
			Print(new IdeaDSO { Status = ok, Idea = ideas.ideas.Single(i => i.guid == garden), HasRated = 1, ClaimerUserName = idea.user1.username });
			Print(new RemarkDSO { Status = ok, Remark = remarks.remarks.First(r => r.idea_id == garden) });
			Print(new TagDSO { Status = ok, Tag = tags.tags.First(t => t.guid == green) });
			Print(new TagIdeaDSO { Status = ok, TagIdea = links.tag_ideas.First(l => l.idea_id == garden) });
			var author = model.users.Single(u => u.email == ann);
			// For ann: IdeasContributed 1 (garden), IdeasRead 1 (her racks rating), AvgScore 9 and
			// AvgGvnScore 3. RemarksTotal is 2, the two remarks on garden, and RemarksGvnTotal is
			// 2 (r2, r3). A null score counts as 0 in the average rather than being skipped, and
			// the cast to int truncates. Average throws on an empty set, so a user with no ideas
			// or no user_idea rows would fail here.
			Print(new UserInfo {
				IdeasContributed = author.ideas.Count,
				IdeasRead = author.user_ideas.Count,
				AvgScore = (int)author.ideas.Average(i => i.score ?? 0),
				AvgGvnScore = (int)author.user_ideas.Average(u => u.rating ?? 0),
				RemarksTotal = author.ideas.Sum(i => i.remarks.Count),
				RemarksGvnTotal = author.remarks.Count });
		}

		static void Print(object reply)
		{
			var stream = new MemoryStream();
			// The serializer is built for the runtime type, so the concrete reply's data members
			// are written, not only those of object.
			new DataContractJsonSerializer(reply.GetType()).WriteObject(stream, reply);
			Console.WriteLine("{0}: {1}", reply.GetType().Name, Encoding.UTF8.GetString(stream.ToArray()));
		}
	}
}

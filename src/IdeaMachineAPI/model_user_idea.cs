/*
 * Maps dbo.user_idea, with one row per pairing of a user id and an idea id plus three optional
 * integers: rating, claimed and favorited. UserIdeaDataContext exposes the table. Each user_idea
 * setter raises a changing event, writes the field, then raises a changed event, and does so only
 * when the value really differs. That sequence is what lets a LINQ to SQL context detect and save
 * edits.
 */
#pragma warning disable 1591

namespace IdeaMachineAPI
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="IdeaMachine")]
	public class UserIdeaDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// Static mapping reused across every context instance.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		/// <summary>
		/// Depends on the IdeaMachineConnectionString configuration entry. The overloads below let
		/// a caller pass a connection or a connection string instead, which bypasses configuration
		/// entirely.
		/// </summary>
		public UserIdeaDataContext() : 
				base(global::System.Configuration.ConfigurationManager.ConnectionStrings["IdeaMachineConnectionString"].ConnectionString, mappingSource)
		{
		}

		public UserIdeaDataContext(string connection) : 
				base(connection, mappingSource)
		{
		}

		public UserIdeaDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}

		public UserIdeaDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}

		public UserIdeaDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}

		public System.Data.Linq.Table<user_idea> user_ideas
		{
			get
			{
				return this.GetTable<user_idea>();
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.user_idea")]
	public class user_idea : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _guid;
		
		private string _idea_id;
		
		private string _user_id;
		
		private System.Nullable<int> _rating;
		
		private System.Nullable<int> _claimed;
		
		private System.Nullable<int> _favorited;
		
		/// <summary>
		/// Primary key, NOT NULL: a row needs a non-null, unique guid before insertion, and the
		/// context identifies the stored row by this value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_guid", DbType="VarChar(255) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string guid
		{
			get
			{
				return this._guid;
			}
			set
			{
				if ((this._guid != value))
				{
					this.SendPropertyChanging();
					this._guid = value;
					this.SendPropertyChanged("guid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idea_id", DbType="VarChar(255)")]
		public string idea_id
		{
			get
			{
				return this._idea_id;
			}
			set
			{
				if ((this._idea_id != value))
				{
					this.SendPropertyChanging();
					this._idea_id = value;
					this.SendPropertyChanged("idea_id");
				}
			}
		}
		
		/// <summary>
		/// The user id is stored as a string, and nothing here ties it to the users table, so any
		/// text is accepted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_user_id", DbType="VarChar(255)")]
		public string user_id
		{
			get
			{
				return this._user_id;
			}
			set
			{
				if ((this._user_id != value))
				{
					this.SendPropertyChanging();
					this._user_id = value;
					this.SendPropertyChanged("user_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rating", DbType="Int")]
		public System.Nullable<int> rating
		{
			get
			{
				return this._rating;
			}
			set
			{
				if ((this._rating != value))
				{
					this.SendPropertyChanging();
					this._rating = value;
					this.SendPropertyChanged("rating");
				}
			}
		}
		
		/// <summary>
		/// Stored as a nullable Int, and this class gives its values no meaning. The nullable
		/// comparison in the setter keeps null apart from 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_claimed", DbType="Int")]
		public System.Nullable<int> claimed
		{
			get
			{
				return this._claimed;
			}
			set
			{
				// Example: changing claimed from null to 1 raises PropertyChanging, stores 1, then
				// raises PropertyChanged with the name claimed. Setting 1 again raises nothing.
				if ((this._claimed != value))
				{
					this.SendPropertyChanging();
					this._claimed = value;
					this.SendPropertyChanged("claimed");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_favorited", DbType="Int")]
		public System.Nullable<int> favorited
		{
			get
			{
				return this._favorited;
			}
			set
			{
				if ((this._favorited != value))
				{
					this.SendPropertyChanging();
					this._favorited = value;
					this.SendPropertyChanged("favorited");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Fires with an empty property name before any column write. A change tracker uses this
		/// signal to copy the row's original values.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591

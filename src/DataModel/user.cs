/*
 * Maps one row of the users table to a change-tracking object for LINQ to SQL, keyed by email.
 * Each scalar setter skips equal values, then runs its partial Changing hook, raises
 * PropertyChanging, stores the field, raises PropertyChanged and runs its Changed hook. Four
 * EntitySet collections hold the rows that point back at this user through author, claimer or
 * user_id. Their attach and detach callbacks keep each child's reference to the user in step with
 * its membership in the set.
 */
#pragma warning disable 1591

namespace DataModel
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.users")]
	public partial class user : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance is reused for every PropertyChanging event raised by any user, so a set
		/// does not allocate event args; its empty property name means handlers cannot tell which
		/// member is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _email;
		
		private string _password;
		
		private string _username;
		
		private string _created_at;
		
		/// <summary>
		/// Nullable because these Int columns lack NOT NULL; null means no stored value and is
		/// distinct from 0.
		/// </summary>
		private System.Nullable<int> _score;
		
		private System.Nullable<int> _maxclaims;
		
		private System.Nullable<int> _message;
		
		/// <summary>
		/// Holds the related rows whose key column matches this user's email, as named in the
		/// association attributes below.
		/// </summary>
		private EntitySet<remark> _remarks;
		
		private EntitySet<idea> _ideas;
		
		/// <summary>
		/// A second set of ideas, joined on the claimer column rather than author, so one user can
		/// relate to the same idea both as author and as claimer.
		/// </summary>
		private EntitySet<idea> _ideas1;
		
		private EntitySet<user_idea> _user_ideas;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// A partial method that no other part of the class implements is removed together with every
    /// call to it, so these hooks cost nothing unless defined elsewhere; LINQ to SQL itself invokes
    /// OnLoaded after materializing a row and OnValidate during SubmitChanges.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnemailChanging(string value);
    partial void OnemailChanged();
    partial void OnpasswordChanging(string value);
    partial void OnpasswordChanged();
    partial void OnusernameChanging(string value);
    partial void OnusernameChanged();
    partial void Oncreated_atChanging(string value);
    partial void Oncreated_atChanged();
    partial void OnscoreChanging(System.Nullable<int> value);
    partial void OnscoreChanged();
    partial void OnmaxclaimsChanging(System.Nullable<int> value);
    partial void OnmaxclaimsChanged();
    partial void OnmessageChanging(System.Nullable<int> value);
    partial void OnmessageChanged();
    #endregion
		
		public user()
		{
			// Adding an item to a set calls its attach callback, which points the item back at
			// this user; removing calls detach, which clears that pointer.
			this._remarks = new EntitySet<remark>(new Action<remark>(this.attach_remarks), new Action<remark>(this.detach_remarks));
			this._ideas = new EntitySet<idea>(new Action<idea>(this.attach_ideas), new Action<idea>(this.detach_ideas));
			this._ideas1 = new EntitySet<idea>(new Action<idea>(this.attach_ideas1), new Action<idea>(this.detach_ideas1));
			this._user_ideas = new EntitySet<user_idea>(new Action<user_idea>(this.attach_user_ideas), new Action<user_idea>(this.detach_user_ideas));
			OnCreated();
		}
		
		/// <summary>
		/// Email is the primary key and the value each association below joins on: remarks and
		/// ideas by author, ideas1 by claimer, user_ideas by user_id.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_email", DbType="VarChar(255) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string email
		{
			get
			{
				return this._email;
			}
			set
			{
				// String != compares contents, so assigning an equal string raises no events and
				// the tracker sees no change.
				if ((this._email != value))
				{
					this.OnemailChanging(value);
					// PropertyChanging must fire before the field is written, because a tracking
					// DataContext copies the old values when it hears it; a write without it would
					// not be seen as a modification.
					this.SendPropertyChanging();
					this._email = value;
					this.SendPropertyChanged("email");
					this.OnemailChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_password", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string password
		{
			get
			{
				return this._password;
			}
			set
			{
				if ((this._password != value))
				{
					this.OnpasswordChanging(value);
					this.SendPropertyChanging();
					this._password = value;
					this.SendPropertyChanged("password");
					this.OnpasswordChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_username", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
		public string username
		{
			get
			{
				return this._username;
			}
			set
			{
				if ((this._username != value))
				{
					this.OnusernameChanging(value);
					this.SendPropertyChanging();
					this._username = value;
					this.SendPropertyChanged("username");
					this.OnusernameChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored as VarChar(50) text rather than a date type, so whatever format the caller writes
		/// is kept as is.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_created_at", DbType="VarChar(50)")]
		public string created_at
		{
			get
			{
				return this._created_at;
			}
			set
			{
				if ((this._created_at != value))
				{
					this.Oncreated_atChanging(value);
					this.SendPropertyChanging();
					this._created_at = value;
					this.SendPropertyChanged("created_at");
					this.Oncreated_atChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_score", DbType="Int")]
		public System.Nullable<int> score
		{
			get
			{
				return this._score;
			}
			set
			{
				// Lifted != on int?: null against null counts as equal and null against 0 as
				// different, so clearing a score of 0 to null still raises both events.
				if ((this._score != value))
				{
					this.OnscoreChanging(value);
					this.SendPropertyChanging();
					this._score = value;
					this.SendPropertyChanged("score");
					this.OnscoreChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_maxclaims", DbType="Int")]
		public System.Nullable<int> maxclaims
		{
			get
			{
				return this._maxclaims;
			}
			set
			{
				if ((this._maxclaims != value))
				{
					this.OnmaxclaimsChanging(value);
					this.SendPropertyChanging();
					this._maxclaims = value;
					this.SendPropertyChanged("maxclaims");
					this.OnmaxclaimsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message", DbType="Int")]
		public System.Nullable<int> message
		{
			get
			{
				return this._message;
			}
			set
			{
				if ((this._message != value))
				{
					this.OnmessageChanging(value);
					this.SendPropertyChanging();
					this._message = value;
					this.SendPropertyChanged("message");
					this.OnmessageChanged();
				}
			}
		}
		
		/// <summary>
		/// IgnoreDataMember keeps this collection out of DataContract serialization, so serializing
		/// a user does not walk into its related rows.
		/// </summary>
		[global::System.Runtime.Serialization.IgnoreDataMember]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="user_remark", Storage="_remarks", ThisKey="email", OtherKey="author")]
		public EntitySet<remark> remarks
		{
			get
			{
				return this._remarks;
			}
			set
			{
				// Assign replaces the set's contents, and each removal and addition passes through
				// detach_remarks and attach_remarks.
				this._remarks.Assign(value);
			}
		}
		
		[global::System.Runtime.Serialization.IgnoreDataMember]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="user_idea", Storage="_ideas", ThisKey="email", OtherKey="author")]
		public EntitySet<idea> ideas
		{
			get
			{
				return this._ideas;
			}
			set
			{
				this._ideas.Assign(value);
			}
		}
		
		[global::System.Runtime.Serialization.IgnoreDataMember]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="user_idea1", Storage="_ideas1", ThisKey="email", OtherKey="claimer")]
		public EntitySet<idea> ideas1
		{
			get
			{
				return this._ideas1;
			}
			set
			{
				this._ideas1.Assign(value);
			}
		}
		
		/// <summary>
		/// Links to the per-user, per-idea rows; user_idea.user's setter adds and removes entries
		/// here itself.
		/// </summary>
		[global::System.Runtime.Serialization.IgnoreDataMember]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="user_user_idea", Storage="_user_ideas", ThisKey="email", OtherKey="user_id")]
		public EntitySet<user_idea> user_ideas
		{
			get
			{
				return this._user_ideas;
			}
			set
			{
				this._user_ideas.Assign(value);
			}
		}
	
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			// Copying the delegate to a local first means a handler removed by another thread
			// between the null test and the call cannot cause a null invocation.
			PropertyChangingEventHandler handler = this.PropertyChanging;
			if ((handler != null))
			{
				handler(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if ((handler != null))
			{
				// A new args object per call carries the property name, unlike the shared empty
				// one used for the changing event.
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_remarks(remark entity)
		{
			// This user is reported as changing before the remark's user reference is set to it,
			// so a tracking context sees the relationship change.
			this.SendPropertyChanging();
			entity.user = this;
		}
		
		private void detach_remarks(remark entity)
		{
			this.SendPropertyChanging();
			// Mirror of attach: clears the remark's user reference when it leaves the set.
			entity.user = null;
		}
		
		private void attach_ideas(idea entity)
		{
			this.SendPropertyChanging();
			entity.user = this;
		}
		
		private void detach_ideas(idea entity)
		{
			this.SendPropertyChanging();
			entity.user = null;
		}
		
		private void attach_ideas1(idea entity)
		{
			this.SendPropertyChanging();
			// The claimer side uses the idea's user1 reference, not user, matching the ideas1
			// association on claimer.
			entity.user1 = this;
		}
		
		private void detach_ideas1(idea entity)
		{
			this.SendPropertyChanging();
			entity.user1 = null;
		}
		
		private void attach_user_ideas(user_idea entity)
		{
			this.SendPropertyChanging();
			// When reached from user_idea.user's setter, that setter has already stored this user
			// in its reference before calling Add, so this assignment finds the same value and
			// stops, ending the round trip.
			entity.user = this;
		}
		
		private void detach_user_ideas(user_idea entity)
		{
			this.SendPropertyChanging();
			entity.user = null;
		}
	}
}
#pragma warning restore 1591

/*
 * Maps one row of the user_idea table, linking a user through user_id (the user's email) to an
 * idea through idea_id (its guid), with per-pair rating, claimed and favorited values. Scalar
 * setters follow the same hook-then-event sequence as user. Once the matching reference is loaded
 * or assigned, a foreign key can only change through the idea or user property. Those setters
 * update the user_ideas sets on both old and new sides and copy the related key into the raw
 * field.
 */
#pragma warning disable 1591

namespace DataModel
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.user_idea")]
	public partial class user_idea : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared, name-less args reused for every PropertyChanging event of this type.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _guid;
		
		private string _idea_id;
		
		private string _user_id;
		
		private System.Nullable<int> _rating;
		
		private System.Nullable<int> _claimed;
		
		private System.Nullable<int> _favorited;
		
		/// <summary>
		/// Until loaded or assigned, HasLoadedOrAssignedValue is false and the raw key fields are
		/// the only link to the related rows.
		/// </summary>
		private EntityRef<idea> _idea;
		
		private EntityRef<user> _user;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnguidChanging(string value);
    partial void OnguidChanged();
    partial void Onidea_idChanging(string value);
    partial void Onidea_idChanged();
    partial void Onuser_idChanging(string value);
    partial void Onuser_idChanged();
    partial void OnratingChanging(System.Nullable<int> value);
    partial void OnratingChanged();
    partial void OnclaimedChanging(System.Nullable<int> value);
    partial void OnclaimedChanged();
    partial void OnfavoritedChanging(System.Nullable<int> value);
    partial void OnfavoritedChanged();
    #endregion
		
		public user_idea()
		{
			// Default references are neither loaded nor assigned, so idea_id and user_id stay
			// writable until a reference is touched.
			this._idea = default(EntityRef<idea>);
			this._user = default(EntityRef<user>);
			OnCreated();
		}
		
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
					this.OnguidChanging(value);
					this.SendPropertyChanging();
					this._guid = value;
					this.SendPropertyChanged("guid");
					this.OnguidChanged();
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
					// A loaded or assigned idea reference would disagree with a directly written
					// key, so the setter throws; set the idea property instead, which writes
					// _idea_id itself.
					if (this._idea.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onidea_idChanging(value);
					this.SendPropertyChanging();
					this._idea_id = value;
					this.SendPropertyChanged("idea_id");
					this.Onidea_idChanged();
				}
			}
		}
		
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
					// Same guard for the user key: once _user is loaded or assigned, change user
					// instead.
					if (this._user.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onuser_idChanging(value);
					this.SendPropertyChanging();
					this._user_id = value;
					this.SendPropertyChanged("user_id");
					this.Onuser_idChanged();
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
					this.OnratingChanging(value);
					this.SendPropertyChanging();
					this._rating = value;
					this.SendPropertyChanged("rating");
					this.OnratingChanged();
				}
			}
		}


		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_claimed", DbType="Int")]
		public System.Nullable<int> claimed
		{
			get
			{
				return this._claimed;
			}
			set
			{
				if ((this._claimed != value))
				{
					this.OnclaimedChanging(value);
					this.SendPropertyChanging();
					this._claimed = value;
					this.SendPropertyChanged("claimed");
					this.OnclaimedChanged();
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
					this.OnfavoritedChanging(value);
					this.SendPropertyChanging();
					this._favorited = value;
					this.SendPropertyChanged("favorited");
					this.OnfavoritedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="idea_user_idea", Storage="_idea", ThisKey="idea_id", OtherKey="guid", IsForeignKey=true)]
		public idea idea
		{
			get
			{
				return this._idea.Entity;
			}
			set
			{
				idea previousValue = this._idea.Entity;
				// The second test lets the first assignment through even when it equals the
				// current Entity, for example null on a never-loaded reference, so the reference
				// becomes marked as assigned and the key guard above takes effect.
				if (((previousValue != value) 
							|| (this._idea.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._idea.Entity = null;
						previousValue.user_ideas.Remove(this);
					}
					this._idea.Entity = value;
					if ((value != null))
					{
						value.user_ideas.Add(this);
						// The field is written rather than the idea_id property, which bypasses
						// the guard that would now throw; with a null value the key becomes null.
						this._idea_id = value.guid;
					}
					else
					{
						this._idea_id = default(string);
					}
					this.SendPropertyChanged("idea");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="user_user_idea", Storage="_user", ThisKey="user_id", OtherKey="email", IsForeignKey=true)]
		public user user
		{
			get
			{
				return this._user.Entity;
			}
			set
			{
				user previousValue = this._user.Entity;
				if (((previousValue != value) 
							|| (this._user.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove because Remove runs user.detach_user_ideas, which
						// sets this.user to null; with Entity already null and the reference
						// counted as assigned, that nested call fails the test above and does
						// nothing.
						this._user.Entity = null;
						previousValue.user_ideas.Remove(this);
					}
					this._user.Entity = value;
					if ((value != null))
					{
						// Add runs user.attach_user_ideas, which assigns this user back here;
						// Entity already equals value, so the nested call stops at the test.
						value.user_ideas.Add(this);
						// The key copies the user's email, the column the user_user_idea
						// association joins on.
						this._user_id = value.email;
					}
					else
					{
						this._user_id = default(string);
					}
					// Only the reference name is announced; no PropertyChanged fires for user_id
					// even though it changed.
					this.SendPropertyChanged("user");
				}
			}
		}
	
	public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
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
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591

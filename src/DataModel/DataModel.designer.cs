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

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="IdeaMachine")]
	public class DataModelDataContext : System.Data.Linq.DataContext
	{
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		public DataModelDataContext() : 
				base(global::System.Configuration.ConfigurationManager.ConnectionStrings["IdeaMachineConnectionString"].ConnectionString, mappingSource)
		{
		}
		
		public DataModelDataContext(string connection) : 
				base(connection, mappingSource)
		{
		}
		
		public DataModelDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}
		
		public DataModelDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		public DataModelDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		public System.Data.Linq.Table<tag> tags
		{
			get
			{
				return this.GetTable<tag>();
			}
		}
		
		public System.Data.Linq.Table<tag_idea> tag_ideas
		{
			get
			{
				return this.GetTable<tag_idea>();
			}
		}
		
		public System.Data.Linq.Table<remark> remarks
		{
			get
			{
				return this.GetTable<remark>();
			}
		}
		
		public System.Data.Linq.Table<idea> ideas
		{
			get
			{
				return this.GetTable<idea>();
			}
		}
		
		public System.Data.Linq.Table<user_idea> user_ideas
		{
			get
			{
				return this.GetTable<user_idea>();
			}
		}
		
		public System.Data.Linq.Table<user> users
		{
			get
			{
				return this.GetTable<user>();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tag")]
	public class tag : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _guid;
		
		private string _tag1;
		
		private EntitySet<tag_idea> _tag_ideas;

		public tag()
		{
			this._tag_ideas = new EntitySet<tag_idea>(new Action<tag_idea>(this.attach_tag_ideas), new Action<tag_idea>(this.detach_tag_ideas));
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
					this.SendPropertyChanging();
					this._guid = value;
					this.SendPropertyChanged("guid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="tag", Storage="_tag1", DbType="VarChar(50)")]
		public string tag1
		{
			get
			{
				return this._tag1;
			}
			set
			{
				if ((this._tag1 != value))
				{
					this.SendPropertyChanging();
					this._tag1 = value;
					this.SendPropertyChanged("tag1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tag_tag_idea", Storage="_tag_ideas", ThisKey="guid", OtherKey="tag_id")]
		public EntitySet<tag_idea> tag_ideas
		{
			get
			{
				return this._tag_ideas;
			}
			set
			{
				this._tag_ideas.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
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
		
		private void attach_tag_ideas(tag_idea entity)
		{
			this.SendPropertyChanging();
			entity.tag = this;
		}
		
		private void detach_tag_ideas(tag_idea entity)
		{
			this.SendPropertyChanging();
			entity.tag = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tag_idea")]
	public class tag_idea : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _guid;
		
		private string _idea_id;
		
		private string _tag_id;
		
		private System.Nullable<int> _rating;
		
		private EntityRef<tag> _tag;
		
		private EntityRef<idea> _idea;

		public tag_idea()
		{
			this._tag = default(EntityRef<tag>);
			this._idea = default(EntityRef<idea>);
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
					if (this._idea.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._idea_id = value;
					this.SendPropertyChanged("idea_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tag_id", DbType="VarChar(255)")]
		public string tag_id
		{
			get
			{
				return this._tag_id;
			}
			set
			{
				if ((this._tag_id != value))
				{
					if (this._tag.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._tag_id = value;
					this.SendPropertyChanged("tag_id");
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tag_tag_idea", Storage="_tag", ThisKey="tag_id", OtherKey="guid", IsForeignKey=true)]
		public tag tag
		{
			get
			{
				return this._tag.Entity;
			}
			set
			{
				tag previousValue = this._tag.Entity;
				if (((previousValue != value) 
							|| (this._tag.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tag.Entity = null;
						previousValue.tag_ideas.Remove(this);
					}
					this._tag.Entity = value;
					if ((value != null))
					{
						value.tag_ideas.Add(this);
						this._tag_id = value.guid;
					}
					else
					{
						this._tag_id = default(string);
					}
					this.SendPropertyChanged("tag");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="idea_tag_idea", Storage="_idea", ThisKey="idea_id", OtherKey="guid", IsForeignKey=true)]
		public idea idea
		{
			get
			{
				return this._idea.Entity;
			}
			set
			{
				idea previousValue = this._idea.Entity;
				if (((previousValue != value) 
							|| (this._idea.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._idea.Entity = null;
						previousValue.tag_ideas.Remove(this);
					}
					this._idea.Entity = value;
					if ((value != null))
					{
						value.tag_ideas.Add(this);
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.remark")]
	public class remark : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _guid;
		
		private string _text;
		
		private string _author;
		
		private string _idea_id;
		
		private string _created_at;
		
		private EntityRef<idea> _idea;
		
		private EntityRef<user> _user;

		public remark()
		{
			this._idea = default(EntityRef<idea>);
			this._user = default(EntityRef<user>);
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
					this.SendPropertyChanging();
					this._guid = value;
					this.SendPropertyChanged("guid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_text", DbType="VarChar(500)")]
		public string text
		{
			get
			{
				return this._text;
			}
			set
			{
				if ((this._text != value))
				{
					this.SendPropertyChanging();
					this._text = value;
					this.SendPropertyChanged("text");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_author", DbType="VarChar(255)")]
		public string author
		{
			get
			{
				return this._author;
			}
			set
			{
				if ((this._author != value))
				{
					if (this._user.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._author = value;
					this.SendPropertyChanged("author");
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
					if (this._idea.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._idea_id = value;
					this.SendPropertyChanged("idea_id");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._created_at = value;
					this.SendPropertyChanged("created_at");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="idea_remark", Storage="_idea", ThisKey="idea_id", OtherKey="guid", IsForeignKey=true)]
		public idea idea
		{
			get
			{
				return this._idea.Entity;
			}
			set
			{
				idea previousValue = this._idea.Entity;
				if (((previousValue != value) 
							|| (this._idea.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._idea.Entity = null;
						previousValue.remarks.Remove(this);
					}
					this._idea.Entity = value;
					if ((value != null))
					{
						value.remarks.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="user_remark", Storage="_user", ThisKey="author", OtherKey="email", IsForeignKey=true)]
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
						this._user.Entity = null;
						previousValue.remarks.Remove(this);
					}
					this._user.Entity = value;
					if ((value != null))
					{
						value.remarks.Add(this);
						this._author = value.email;
					}
					else
					{
						this._author = default(string);
					}
					this.SendPropertyChanged("user");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.idea")]
	public class idea : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _guid;
		
		private string _name;
		
		private string _text;
		
		private System.Nullable<int> _score;
		
		private string _author;
		
		private System.Nullable<int> _up_for_grabs;
		
		private string _claimer;
		
		private string _created_at;
		
		private System.Nullable<int> _inappropriate;
		
		private EntitySet<tag_idea> _tag_ideas;
		
		private EntitySet<remark> _remarks;
		
		private EntitySet<user_idea> _user_ideas;
		
		private EntityRef<user> _user;
		
		private EntityRef<user> _user1;

		public idea()
		{
			this._tag_ideas = new EntitySet<tag_idea>(new Action<tag_idea>(this.attach_tag_ideas), new Action<tag_idea>(this.detach_tag_ideas));
			this._remarks = new EntitySet<remark>(new Action<remark>(this.attach_remarks), new Action<remark>(this.detach_remarks));
			this._user_ideas = new EntitySet<user_idea>(new Action<user_idea>(this.attach_user_ideas), new Action<user_idea>(this.detach_user_ideas));
			this._user = default(EntityRef<user>);
			this._user1 = default(EntityRef<user>);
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
					this.SendPropertyChanging();
					this._guid = value;
					this.SendPropertyChanged("guid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", DbType="VarChar(50)")]
		public string name
		{
			get
			{
				return this._name;
			}
			set
			{
				if ((this._name != value))
				{
					this.SendPropertyChanging();
					this._name = value;
					this.SendPropertyChanged("name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_text", DbType="VarChar(500)")]
		public string text
		{
			get
			{
				return this._text;
			}
			set
			{
				if ((this._text != value))
				{
					this.SendPropertyChanging();
					this._text = value;
					this.SendPropertyChanged("text");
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
				if ((this._score != value))
				{
					this.SendPropertyChanging();
					this._score = value;
					this.SendPropertyChanged("score");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_author", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
		public string author
		{
			get
			{
				return this._author;
			}
			set
			{
				if ((this._author != value))
				{
					if (this._user.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._author = value;
					this.SendPropertyChanged("author");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_up_for_grabs", DbType="Int")]
		public System.Nullable<int> up_for_grabs
		{
			get
			{
				return this._up_for_grabs;
			}
			set
			{
				if ((this._up_for_grabs != value))
				{
					this.SendPropertyChanging();
					this._up_for_grabs = value;
					this.SendPropertyChanged("up_for_grabs");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_claimer", DbType="VarChar(255)")]
		public string claimer
		{
			get
			{
				return this._claimer;
			}
			set
			{
				if ((this._claimer != value))
				{
					if (this._user1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._claimer = value;
					this.SendPropertyChanged("claimer");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._created_at = value;
					this.SendPropertyChanged("created_at");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_inappropriate", DbType="Int")]
		public System.Nullable<int> inappropriate
		{
			get
			{
				return this._inappropriate;
			}
			set
			{
				if ((this._inappropriate != value))
				{
					this.SendPropertyChanging();
					this._inappropriate = value;
					this.SendPropertyChanged("inappropriate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="idea_tag_idea", Storage="_tag_ideas", ThisKey="guid", OtherKey="idea_id")]
		public EntitySet<tag_idea> tag_ideas
		{
			get
			{
				return this._tag_ideas;
			}
			set
			{
				this._tag_ideas.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="idea_remark", Storage="_remarks", ThisKey="guid", OtherKey="idea_id")]
		public EntitySet<remark> remarks
		{
			get
			{
				return this._remarks;
			}
			set
			{
				this._remarks.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="idea_user_idea", Storage="_user_ideas", ThisKey="guid", OtherKey="idea_id")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="user_idea", Storage="_user", ThisKey="author", OtherKey="email", IsForeignKey=true)]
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
						this._user.Entity = null;
						previousValue.ideas.Remove(this);
					}
					this._user.Entity = value;
					if ((value != null))
					{
						value.ideas.Add(this);
						this._author = value.email;
					}
					else
					{
						this._author = default(string);
					}
					this.SendPropertyChanged("user");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="user_idea1", Storage="_user1", ThisKey="claimer", OtherKey="email", IsForeignKey=true)]
		public user user1
		{
			get
			{
				return this._user1.Entity;
			}
			set
			{
				user previousValue = this._user1.Entity;
				if (((previousValue != value) 
							|| (this._user1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._user1.Entity = null;
						previousValue.ideas1.Remove(this);
					}
					this._user1.Entity = value;
					if ((value != null))
					{
						value.ideas1.Add(this);
						this._claimer = value.email;
					}
					else
					{
						this._claimer = default(string);
					}
					this.SendPropertyChanged("user1");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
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
		
		private void attach_tag_ideas(tag_idea entity)
		{
			this.SendPropertyChanging();
			entity.idea = this;
		}
		
		private void detach_tag_ideas(tag_idea entity)
		{
			this.SendPropertyChanging();
			entity.idea = null;
		}
		
		private void attach_remarks(remark entity)
		{
			this.SendPropertyChanging();
			entity.idea = this;
		}
		
		private void detach_remarks(remark entity)
		{
			this.SendPropertyChanging();
			entity.idea = null;
		}
		
		private void attach_user_ideas(user_idea entity)
		{
			this.SendPropertyChanging();
			entity.idea = this;
		}
		
		private void detach_user_ideas(user_idea entity)
		{
			this.SendPropertyChanging();
			entity.idea = null;
		}
	}
}
#pragma warning restore 1591

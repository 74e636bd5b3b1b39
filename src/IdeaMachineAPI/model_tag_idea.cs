/*
 * Maps dbo.tag_idea, the table that links a tag to an idea by their string ids and carries an
 * optional rating. TagIdeaDataContext supplies the table. tag_idea rows report changes through a
 * changing-then-changed event pair, so LINQ to SQL can track edits until the context submits.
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
	public class TagIdeaDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// Shared static mapping, built once from the attributes on tag_idea for all instances.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		public TagIdeaDataContext() : 
				base(global::System.Configuration.ConfigurationManager.ConnectionStrings["IdeaMachineConnectionString"].ConnectionString, mappingSource)
		{
		}

		public TagIdeaDataContext(string connection) : 
				base(connection, mappingSource)
		{
		}

		public TagIdeaDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}

		public TagIdeaDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}

		public TagIdeaDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}

		/// <summary>
		/// Hands back the table object on each read of the property. Nothing is fetched until a
		/// query over it is enumerated.
		/// </summary>
		public System.Data.Linq.Table<tag_idea> tag_ideas
		{
			get
			{
				return this.GetTable<tag_idea>();
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tag_idea")]
	public class tag_idea : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _guid;
		
		/// <summary>
		/// Both link ids are plain strings with no declared association here, so nothing in this
		/// class checks that the idea or the tag exists.
		/// </summary>
		private string _idea_id;
		
		private string _tag_id;
		
		private System.Nullable<int> _rating;
		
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
					this.SendPropertyChanging();
					this._tag_id = value;
					this.SendPropertyChanged("tag_id");
				}
			}
		}
		
		/// <summary>
		/// Nullable column: null means no rating is stored, which is distinct from 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rating", DbType="Int")]
		public System.Nullable<int> rating
		{
			get
			{
				return this._rating;
			}
			set
			{
				// This is a lifted comparison. Null against null counts as equal and fires
				// nothing, while null to 0, or 3 to null, counts as a change and raises both
				// events.
				if ((this._rating != value))
				{
					this.SendPropertyChanging();
					this._rating = value;
					this.SendPropertyChanged("rating");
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
		
		/// <summary>
		/// A new argument is built per call because the property name differs each time, unlike the
		/// shared changing argument.
		/// </summary>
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

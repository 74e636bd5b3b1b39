/*
 * Maps dbo.tag for LINQ to SQL. TagDataContext exposes the table, and tag is the row type, holding
 * a key and the tag's text. Its setters raise a changing event before, and a changed event after,
 * each write that actually alters the value.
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
	public class TagDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// Static and shared across instances, so the mapping of tag is built once.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		public TagDataContext() : 
				base(global::System.Configuration.ConfigurationManager.ConnectionStrings["IdeaMachineConnectionString"].ConnectionString, mappingSource)
		{
		}

		public TagDataContext(string connection) : 
				base(connection, mappingSource)
		{
		}

		public TagDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}

		public TagDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}

		public TagDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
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
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tag")]
	public class tag : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// The empty property name tells listeners that some property is about to change without
		/// naming it. One instance is reused for every call.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _guid;
		
		private string _tagtext;
		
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
		
		/// <summary>
		/// The property and column names differ: the column is tag, so queries on tagtext translate
		/// to that column, while change events still report tagtext.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="tag", Storage="_tagtext", DbType="VarChar(50)")]
		public string tagtext
		{
			get
			{
				return this._tagtext;
			}
			set
			{
				// Assigning the current text again raises no events, so the row is not marked
				// modified.
				if ((this._tagtext != value))
				{
					this.SendPropertyChanging();
					this._tagtext = value;
					this.SendPropertyChanged("tagtext");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before the field is written. With no subscriber, as for a tag never attached to a
		/// context, nothing happens.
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

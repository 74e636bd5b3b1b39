/*
 * Declares the LINQ to SQL context for the IdeaMachine database and the idea entity mapped to the
 * idea table. Every context constructor passes its connection and a mapping source to DataContext,
 * then calls the OnCreated hook. The ideas accessor is the entry point for queries and inserts.
 * Each idea setter follows the compare, PropertyChanging, store, PropertyChanged sequence, and the
 * author and claimer are held as plain string columns.
 */
#pragma warning disable 1591

namespace IdeaMachineAPI {
	using System.Data.Linq;
	using DataModel;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="IdeaMachine")]
	public partial class IdeaDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// One static AttributeMappingSource, built from the mapping attributes, is shared by every
		/// context created without an explicit source.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    #endregion
		
		/// <summary>
		/// Reads the connection string named IdeaMachineConnectionString from configuration; if
		/// that entry is absent the indexer yields null and construction throws a
		/// NullReferenceException.
		/// </summary>
		public IdeaDataContext() : 
				base(global::System.Configuration.ConfigurationManager.ConnectionStrings["IdeaMachineConnectionString"].ConnectionString, mappingSource)
		{
			OnCreated();
		}
		
		public IdeaDataContext(string connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public IdeaDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// These two overloads take a caller-chosen mapping source in place of the shared static
		/// one.
		/// </summary>
		public IdeaDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public IdeaDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public System.Data.Linq.Table<idea> ideas
		{
			get
			{
				// GetTable returns this context's table for idea; queries built on it run against
				// dbo.idea, and rows inserted through it are written on SubmitChanges.
				return this.GetTable<idea>();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.idea")]
	public partial class idea : INotifyPropertyChanging, INotifyPropertyChanged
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

		public idea()
		{
		}
		
		/// <summary>
		/// Primary key of dbo.idea, VarChar(255) and required.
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
					// Raising PropertyChanging before the write lets a tracking context record the
					// old value; nothing is raised when the value is unchanged.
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

		/// <summary>
		/// Holds the author's email as required text; IdeaDSO.User reads it to find the author and
		/// writes it when an author is assigned.
		/// </summary>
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
					this.SendPropertyChanging();
					this._author = value;
					this.SendPropertyChanged("author");
				}
			}
		}
		
		/// <summary>
		/// Nullable Int column; the setter stores null, 0 or any other value as given, with no
		/// range check.
		/// </summary>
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
		
		/// <summary>
		/// The claimer's key as text; unlike author it may be null.
		/// </summary>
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

	
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			// Copying the delegate first keeps a handler removed on another thread from turning
			// the call into a null invocation.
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

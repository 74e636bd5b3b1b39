/*
 * Maps the dbo.remark table for LINQ to SQL. RemarkDataContext opens the connection and exposes
 * the table, and remark is the row type whose setters report each real change. The context's
 * change tracker listens to those events, so a remark loaded through one context and then edited
 * is written back only when that same context submits changes.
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
	public class RemarkDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// Static, so every context reuses one attribute mapping instead of rebuilding it.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		public RemarkDataContext() : 
				base(global::System.Configuration.ConfigurationManager.ConnectionStrings["IdeaMachineConnectionString"].ConnectionString, mappingSource)
		{
		}

		public RemarkDataContext(string connection) : 
				base(connection, mappingSource)
		{
		}

		public RemarkDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}

		public RemarkDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}

		public RemarkDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}

		/// <summary>
		/// Each read returns the context's table object. Queries against it become SQL only when
		/// they are enumerated.
		/// </summary>
		public System.Data.Linq.Table<remark> remarks
		{
			get
			{
				return this.GetTable<remark>();
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.remark")]
	public class remark : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One reusable argument with an empty property name, sent before every change so that no
		/// allocation happens per setter call.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _guid;
		
		private string _text;
		
		private string _author;
		
		private string _idea_id;
		
		private string _created_at;
		
		/// <summary>
		/// Primary key: LINQ to SQL uses it to find the row for updates and deletes, so it must be
		/// set and unique before a new remark is inserted.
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
				// The comparison is by string value, so assigning an equal value fires no events
				// and the row stays unmarked. The changing event must come before the write so the
				// tracker can keep the old value.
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
		
		/// <summary>
		/// Holds the author's email. RemarkDSO.User matches it against users.email to load the
		/// author.
		/// </summary>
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
					this.SendPropertyChanging();
					this._idea_id = value;
					this.SendPropertyChanged("idea_id");
				}
			}
		}
		
		/// <summary>
		/// Stored as text of up to 50 characters rather than as a date type, so ordering by it in
		/// SQL compares strings.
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
					this.SendPropertyChanging();
					this._created_at = value;
					this.SendPropertyChanged("created_at");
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
}
#pragma warning restore 1591

/*
 * Gives LINQ to SQL access to the users table in the IdeaMachine database. RemarkDSO builds a
 * fresh instance with the parameterless constructor on every author lookup.
 */
#pragma warning disable 1591

namespace IdeaMachineAPI
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using DataModel;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="IdeaMachine")]
	public class UsersDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// Static and shared by every instance, so the attribute-based mapping of user is built
		/// once rather than once per context.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		/// <summary>
		/// Reads the connection string from configuration. If no entry with this name exists, the
		/// lookup yields null and construction throws.
		/// </summary>
		public UsersDataContext() : 
				base(global::System.Configuration.ConfigurationManager.ConnectionStrings["IdeaMachineConnectionString"].ConnectionString, mappingSource)
		{
		}

		public UsersDataContext(string connection) : 
				base(connection, mappingSource)
		{
		}

		public UsersDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}

		public UsersDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}

		public UsersDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}

		public System.Data.Linq.Table<user> users
		{
			get
			{
				return this.GetTable<user>();
			}
		}
	}
}
#pragma warning restore 1591

-- Tables of database IdeaMachine, as the LINQ to SQL mappings in DataModel declare them.
CREATE TABLE [dbo].[users] (
	[email] VARCHAR(255) NOT NULL PRIMARY KEY,
	[password] VARCHAR(50) NOT NULL,
	[username] VARCHAR(20) NOT NULL,
	[created_at] VARCHAR(50) NULL,
	[score] INT NULL,
	[maxclaims] INT NULL,
	[message] INT NULL
);

CREATE TABLE [dbo].[idea] (
	[guid] VARCHAR(255) NOT NULL PRIMARY KEY,
	[name] VARCHAR(50) NULL,
	[text] VARCHAR(500) NULL,
	[score] INT NULL,
	[author] VARCHAR(255) NOT NULL,
	[up_for_grabs] INT NULL,
	[claimer] VARCHAR(255) NULL,
	[created_at] VARCHAR(50) NULL,
	[inappropriate] INT NULL
);

CREATE TABLE [dbo].[remark] (
	[guid] VARCHAR(255) NOT NULL PRIMARY KEY,
	[text] VARCHAR(500) NULL,
	[author] VARCHAR(255) NULL,
	[idea_id] VARCHAR(255) NULL,
	[created_at] VARCHAR(50) NULL
);

CREATE TABLE [dbo].[tag] (
	[guid] VARCHAR(255) NOT NULL PRIMARY KEY,
	[tag] VARCHAR(50) NULL
);

CREATE TABLE [dbo].[tag_idea] (
	[guid] VARCHAR(255) NOT NULL PRIMARY KEY,
	[idea_id] VARCHAR(255) NULL,
	[tag_id] VARCHAR(255) NULL,
	[rating] INT NULL
);

CREATE TABLE [dbo].[user_idea] (
	[guid] VARCHAR(255) NOT NULL PRIMARY KEY,
	[idea_id] VARCHAR(255) NULL,
	[user_id] VARCHAR(255) NULL,
	[rating] INT NULL,
	[claimed] INT NULL,
	[favorited] INT NULL
);

// Stand-in for the Smark.Data ORM: namespaces the code only imports (one placeholder type each, nothing in them is used).
namespace Smark.Data.Accessor { public static class SmarkDataAccessorNamespace { } }
namespace Smark.Data.Accessors { public static class SmarkDataAccessorsNamespace { } }
namespace Smark.Data.Dialect { public static class SmarkDataDialectNamespace { } }
namespace Smark.Data.Dialect.Oracle { public static class SmarkDataDialectOracleNamespace { } }
namespace Smark.Data.Generation { public static class SmarkDataGenerationNamespace { } }
namespace Smark.Data.JoinSql { public static class SmarkDataJoinSqlNamespace { } }
namespace Smark.Data.Linq { public static class SmarkDataLinqNamespace { } }
namespace Smark.Data.Mapper { public static class SmarkDataMapperNamespace { } }
namespace Smark.Data.Mapper.Attributes { public static class SmarkDataMapperAttributesNamespace { } }
namespace Smark.Data.Profile { public static class SmarkDataProfileNamespace { } }
namespace Smark.Data.Querying { public static class SmarkDataQueryingNamespace { } }
namespace Smark.Data.Sql { public static class SmarkDataSqlNamespace { } }
namespace Smark.Data.SqlAccess { public static class SmarkDataSqlAccessNamespace { } }
namespace Smark.Data.SqlClient { public static class SmarkDataSqlClientNamespace { } }
namespace Smark.Utility { public static class SmarkUtilityNamespace { } }

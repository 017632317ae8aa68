// Stand-in for an Entity Framework 6 provider for SQLite, which is not served here
// (System.Data.SQLite.EF6 does not run with System.Data.SQLite 2.0.4). It writes SQLite's SQL
// for the command trees of this site's queries and saves, and runs them through
// System.Data.SQLite. The store types are SQL Server's, for whom the model was made, so their
// manifest comes from EntityFramework.SqlServer.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.SqlServer;
using System.Data.SQLite;
using System.Linq;

namespace Stubs
{
    public class SQLiteProviderServices : DbProviderServices
    {
        public static readonly SQLiteProviderServices Instance = new SQLiteProviderServices();

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return "2008";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return SqlProviderServices.Instance.GetProviderManifest(manifestToken);
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var command = new SQLiteCommand();
            foreach (var parameter in commandTree.Parameters)
                command.Parameters.Add(new SQLiteParameter(parameter.Key));

            string Constant(object value)
            {
                var name = "@c" + command.Parameters.Count;
                command.Parameters.Add(new SQLiteParameter(name, value));
                return name;
            }

            // Translates only the listed expression kinds, and among comparisons only equality, so
            // anything else throws NotSupportedException; System.Data.SQLite.EF6 also translates
            // other comparisons, sorting, joins and function calls.
            string Sql(DbExpression e) => e switch
            {
                DbScanExpression s => $"\"{s.Target.Name}\"",
                DbFilterExpression f => $"(SELECT * FROM {Sql(f.Input.Expression)} WHERE {Sql(f.Predicate)})",
                DbProjectExpression p => $"(SELECT {Sql(p.Projection)} FROM {Sql(p.Input.Expression)})",
                DbLimitExpression l => $"(SELECT * FROM {Sql(l.Argument)} LIMIT {Sql(l.Limit)})",
                DbNewInstanceExpression n => string.Join(", ", n.Arguments.Select((a, i) => $"{Sql(a)} AS \"{((RowType)n.ResultType.EdmType).Properties[i].Name}\"")),
                DbPropertyExpression p => $"\"{p.Property.Name}\"",
                DbParameterReferenceExpression p => "@" + p.ParameterName,
                DbConstantExpression c => Constant(c.Value),
                DbNullExpression _ => "NULL",
                DbIsNullExpression n => $"({Sql(n.Argument)} IS NULL)",
                DbNotExpression n => $"(NOT {Sql(n.Argument)})",
                DbAndExpression a => $"({Sql(a.Left)} AND {Sql(a.Right)})",
                DbOrExpression o => $"({Sql(o.Left)} OR {Sql(o.Right)})",
                DbComparisonExpression c when c.ExpressionKind == DbExpressionKind.Equals => $"({Sql(c.Left)} = {Sql(c.Right)})",
                _ => throw new NotSupportedException(e.ExpressionKind.ToString())
            };

            string Join(IEnumerable<DbModificationClause> clauses, Func<DbSetClause, string> clause) =>
                string.Join(", ", clauses.Cast<DbSetClause>().Select(clause));

            command.CommandText = commandTree switch
            {
                DbQueryCommandTree q => "SELECT * FROM " + Sql(q.Query),
                DbInsertCommandTree i => $"INSERT INTO {Sql(i.Target.Expression)} ({Join(i.SetClauses, s => Sql(s.Property))}) VALUES ({Join(i.SetClauses, s => Sql(s.Value))})"
                    + (i.Returning == null ? "" : " RETURNING " + Sql(i.Returning)),
                DbUpdateCommandTree u => $"UPDATE {Sql(u.Target.Expression)} SET {Join(u.SetClauses, s => Sql(s.Property) + " = " + Sql(s.Value))} WHERE {Sql(u.Predicate)}",
                DbDeleteCommandTree d => $"DELETE FROM {Sql(d.Target.Expression)} WHERE {Sql(d.Predicate)}",
                _ => throw new NotSupportedException(commandTree.CommandTreeKind.ToString())
            };
            return CreateCommandDefinition(command);
        }
    }
}

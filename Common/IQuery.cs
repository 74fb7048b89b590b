/*
 * Contract for querying into a DataSet, either by table, fields and filter, or by raw SQL.
 */
using System.Collections.Generic;
using System.Data;

namespace Common
{
    public interface IQuery
    {
        DataSet QueryData(string TableName, List<string> Fields, string Where);

        DataSet QueryData(string SqlCommandText);
    }
}

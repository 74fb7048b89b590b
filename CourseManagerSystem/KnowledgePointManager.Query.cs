/*
 * Adds query, delete and update members to the partial KnowledgePointManager class, and each one
 * throws NotSupportedException as soon as it is called, so callers get an exception instead of
 * data.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace CourseManagerSystem
{
    public partial class KnowledgePointManager
    {
        public DataSet QueryData(string TableName, List<string> Fields, string Where)
        {
            throw new NotSupportedException();
        }

        public DataSet QueryData(string SqlCommandText)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns no Course; the exception is thrown before Data is read.
        /// </summary>
        public Course Delete(Course Data)
        {
            throw new NotSupportedException();
        }

        public bool Update(Course Data)
        {
            throw new NotSupportedException();
        }
    }
}

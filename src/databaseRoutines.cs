/*
 * Lists the ODBC data sources of this machine through odbc32. listAllDSN allocates an environment
 * handle, sets ODBC 3 behaviour on it, then calls SQLDataSourcesW once with SQL_FETCH_FIRST and
 * after that with SQL_FETCH_NEXT for as long as a success code comes back. Each name is stored in
 * a SortedList with its driver, and the handle is freed before the list is returned.
 * getDatabaseType builds the whole list again on every call and looks one name up in it.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Text;

namespace JT65LogView
{
    /// <summary>
    /// Asks the ODBC driver manager for this machine's data sources.
    /// </summary>
    public static class databaseRoutines
    {
        private const short SQL_HANDLE_ENV = 1;
        private const int SQL_ATTR_ODBC_VERSION = 200;
        private const int SQL_OV_ODBC3 = 3;
        private const ushort SQL_FETCH_NEXT = 1;
        private const ushort SQL_FETCH_FIRST = 2;
        private const short SQL_SUCCESS = 0;
        private const short SQL_SUCCESS_WITH_INFO = 1;

        [DllImport("odbc32.dll")]
        private static extern short SQLAllocHandle(short handleType, IntPtr inputHandle, out IntPtr outputHandle);

        [DllImport("odbc32.dll")]
        private static extern short SQLSetEnvAttr(IntPtr environmentHandle, int attribute, IntPtr value, int stringLength);

        [DllImport("odbc32.dll", CharSet = CharSet.Unicode)]
        private static extern short SQLDataSourcesW(IntPtr environmentHandle, ushort direction,
            StringBuilder serverName, short bufferLength1, out short nameLength1,
            StringBuilder description, short bufferLength2, out short nameLength2);

        [DllImport("odbc32.dll")]
        private static extern short SQLFreeHandle(short handleType, IntPtr handle);

        /// <summary>
        /// Every data source name (key) with its driver (value).
        /// </summary>
        public static SortedList listAllDSN()
        {
            SortedList allDSN = new SortedList();
            IntPtr env;

            if (SQLAllocHandle(SQL_HANDLE_ENV, IntPtr.Zero, out env) != SQL_SUCCESS)
            {
                // No handle was made here, so there is nothing to free.
                return allDSN;
            }

            // ODBC 3 expects the version attribute on an environment before it is used for other
            // calls. The result of this call is not checked.
            SQLSetEnvAttr(env, SQL_ATTR_ODBC_VERSION, (IntPtr)SQL_OV_ODBC3, 0);

            StringBuilder serverName = new StringBuilder(1024);
            StringBuilder driverName = new StringBuilder(1024);
            short nameLength, driverLength;
            ushort direction = SQL_FETCH_FIRST;
            short result;

            // A name longer than its 1024-character buffer comes back cut short with
            // SQL_SUCCESS_WITH_INFO and is still stored. Any other return ends the loop, including
            // the no-data code after the last source.
            while ((result = SQLDataSourcesW(env, direction, serverName, (short)serverName.Capacity, out nameLength,
                                             driverName, (short)driverName.Capacity, out driverLength)) == SQL_SUCCESS
                   || result == SQL_SUCCESS_WITH_INFO)
            {
                // The indexer overwrites where Add would throw. A name that comes back twice, such
                // as a user and a system DSN with the same name, keeps the driver seen last.
                allDSN[serverName.ToString()] = driverName.ToString();
                // Every call after the first moves on from the source the previous call returned.
                direction = SQL_FETCH_NEXT;
            }

            SQLFreeHandle(SQL_HANDLE_ENV, env);

            return allDSN;
        }

        /// <summary>
        /// The driver of the data source, such as "SQL Server"; empty when there is no such DSN.
        /// </summary>
        public static string getDatabaseType(string dsn)
        {
            SortedList allDSN = listAllDSN();

            // The lookup uses the SortedList's key comparison on the exact text given.
            if (allDSN.ContainsKey(dsn))
            {
                return allDSN[dsn].ToString();
            }
            return string.Empty;
        }
    }
}

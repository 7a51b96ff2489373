/*
 * Result codes of the console engine's show database, returned by IStartComm.ExportShow. PASS
 * means success and every other value names a failure.
 */
namespace VCommonConsoleLib.Common
{
    /// <summary>
    /// Result codes of the console engine's show database (the return of its Export call). PASS is
    /// success; every other code names the failure.
    /// </summary>
    public enum DBErrcode : int
    {
        /// <summary>
        /// Only PASS has an explicit value. The rest count up in declaration order, so
        /// DB_NULL_POINTER_ERROR is 1 and DB_OUT_OF_MEMORY is 2. Inserting or reordering members
        /// shifts every later value, so a numeric code would then be read as a different member.
        /// </summary>
        PASS = 0,
        DB_NULL_POINTER_ERROR,
        DB_OUT_OF_MEMORY,
        DB_ZERO_LENGTH_STRING,
        DB_BUFFER_OVERRUN,
        DB_FILE_SYSTEM_INIT_ERROR,
        DB_FILE_SYSTEM_EXIT_ERROR,
        DB_FORMAT_ERROR,
        DB_FILE_NOT_FOUND,
        DB_FILE_RENAME_ERROR,
        DB_FILE_CREATE_ERROR,
        DB_FILE_SEEK_ERROR,
        DB_FILE_OPEN_ERROR,
        DB_FILE_CLOSE_ERROR,
        DB_FILE_DELETE_ERROR,
        DB_FILE_READ_ERROR,
        DB_FILE_WRITE_ERROR,
        DB_FILE_VERSION_MISMATCH,
        DB_DIR_ERROR,
        DB_DIR_NOT_FOUND,
        DB_INVALID_SERIALISATION_BLOCK,
        DB_INVALID_CONSOLE_TYPE,
        DB_NO_SHOW_TAG,
        DB_XML_PARSING_ERROR,
        DB_LIST_EMPTY,
        DB_INDEX_PAST_END,
        DB_INDEX_AT_START,
        DB_NOT_SET,
        DB_INVALID_CUELIST_ID,
        DB_INVALID_CUE_ID,
        DB_INVALID_SNAPSHOT_ID,
        DB_DUPLICATE_CUELIST_ID,
        DB_DUPLICATE_CUE_ID,
        DB_DUPLICATE_SNAPSHOT_ID,
        DB_NO_ACTIVE_CUELIST,
        DB_NO_ACTIVE_SHOW,
        DB_NO_LOCAL_AUTO_CONNECTIONS,
        DB_NO_IMPORTED_AUTO_CONNECTIONS,
        DB_NO_OBJECT_PATHS,
        DB_INVALID_DATA,
        /// <summary>
        /// As the last member, forty places after PASS, this is 40.
        /// </summary>
        DB_HIQNET_ERROR
    }
}

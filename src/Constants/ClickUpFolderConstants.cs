/*
 * Holds one folder identifier as a compile-time constant string named BugQueues.
 */
namespace EntityServices.Constants
{
    public class ClickUpFolderConstants
    {
        public const string BugQueues = "<CLICKUP_FOLDER_ID>";
    }
}

namespace JT65LogView
{
    public class fileRoutines
    {
        /// <summary>
        /// The folder with a backslash at its end, so a file name can be joined to it.
        /// </summary>
        public string addBackSlash(string folder)
        {
            if (!folder.EndsWith(@"\"))
            {
                folder += @"\";
            }
            return folder;
        }
    }
}

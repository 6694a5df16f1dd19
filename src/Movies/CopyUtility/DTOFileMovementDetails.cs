using System;

namespace Movies.CopyUtility
{
    /// <summary>
    /// One file or folder of a transfer: its name relative to BaseFoolder, which ends with a
    /// separator, so BaseFoolder + Name is the full path.
    /// </summary>
    class DTOFileMovementDetails
    {
        public DTOFileMovementDetails(String name, String baseFolder, bool isFile)
        {
            this.Name = name;
            this.BaseFoolder = baseFolder;
            this.IsFile = isFile;
        }

        public String Name { get; set; }
        public String BaseFoolder { get; set; }
        public bool IsFile { get; set; }
    }
}

using System;

namespace Movies.CopyUtility
{
    /// <summary>
    /// One file or folder of a transfer: its name relative to BaseFolder, which ends with a
    /// separator, so BaseFolder + Name is the full path.
    /// </summary>
    class DTOFileMovementDetails
    {
        public DTOFileMovementDetails(String name, String baseFolder, bool isFile)
        {
            this.Name = name;
            this.BaseFolder = baseFolder;
            this.IsFile = isFile;
        }

        public String Name { get; set; }
        public String BaseFolder { get; set; }
        public bool IsFile { get; set; }
    }
}

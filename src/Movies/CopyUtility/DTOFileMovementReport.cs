using System;
using System.Collections.Generic;

namespace Movies.CopyUtility
{
    /// <summary>
    /// What a transfer will move, what it skipped, and whether the destination can take it; sizes
    /// are in megabytes.
    /// </summary>
    class DTOFileMovementReport
    {
        private List<DTOFileMovementDetails> validList = new List<DTOFileMovementDetails>();
        private List<DTOFileMovementDetails> skipList = new List<DTOFileMovementDetails>();

        public List<DTOFileMovementDetails> ValidList { get { return validList; } }
        public List<DTOFileMovementDetails> SkipList { get { return skipList; } }

        public double Size { get; set; }
        public double AvailableSize { get; set; }
        public String Destination { get; set; }
        public bool IsDestinationWriteAllowed { get; set; }

        public bool IsSizeAvailable
        {
            get { return Size <= AvailableSize; }
        }
    }
}

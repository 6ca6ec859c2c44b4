using System;
using System.Collections.Generic;
using System.Linq;

namespace Selections
{
    // new event for returning unselected boxes from bmap in daughter-form, SigRegion PDF user support
    public class BoxUnSelArgs : EventArgs
    {
        public string msg { get; set; }
        public List<string> boxes { get; set;  }

        public BoxUnSelArgs() {
            
        }
    }
}

/*
 * Holds one tree entry: a display name, an icon, an expanded flag, a view-control string, a
 * nullable check mark with three states, and child entries, so that nodes nest. The constructor
 * sets Name and Icon to empty and Checked to false, and Nodes stays null until it is assigned.
 */
using System.Collections.Generic;

namespace PK10.Main
{
    public class NodeX
    {
        public string Name
        {
            get { return this._Text; }
            set { this._Text = value; }
        }

        public bool? Checked
        {
            get { return this._Checked; }
            set { this._Checked = value; }
        }

        public bool IsExpand
        {
            get { return this._IsExpand; }
            set { this._IsExpand = value; }
        }
        public string Icon { get; set; }

        public IList<NodeX> Nodes { get; set; }

        public string ViewControl { get; set; }


        private string _Text;
        private bool? _Checked;
        private bool _IsExpand;

        public NodeX()
        {
            this.Name = string.Empty;
            this.Icon = string.Empty;
            this.Checked = false;
        }
    }
}

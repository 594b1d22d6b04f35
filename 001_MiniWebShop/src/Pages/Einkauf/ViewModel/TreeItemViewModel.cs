using System;
using System.Collections.Generic;

namespace MiniWebShop.Pages.Einkauf.ViewModel
{
    public class TreeItemViewModel
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public TreeItemViewModel(string indikation, string displayName, int pzn)
        {
            this.Indikation = indikation;
            this.DisplayName = displayName;
            this.Pzn = pzn;
        }

        /// <summary>
        /// Untereinträge
        /// </summary>
        private List<TreeItemViewModel> _SubItems = new List<TreeItemViewModel>();
        public List<TreeItemViewModel> SubItems
        {
            get { return this._SubItems; }
        }

        /// <summary>
        /// Displaytext auf dem Panel
        /// </summary>
        public String Indikation
        {
            get;
            set;
        }

        /// <summary>
        /// Displaytext im Popup
        /// </summary>
        public string DisplayName
        {
            get;
            set;
        }

        /// <summary>
        /// Verweis
        /// </summary>
        public int Pzn
        {
            get;
            set;
        }

        /// <summary>
        /// hat der Eintrag Untereinträge
        /// </summary>
        public bool HasSubItems
        {
            get
            {
                return this.SubItems.Count > 0;
            }
        }
    }
}

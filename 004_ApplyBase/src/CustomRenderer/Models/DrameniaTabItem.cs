using System.Windows.Input;
using Apply.Core.Entities;

namespace Apply.Base.CustomRenderer.Models
{
    /// <summary>
    /// One tab of a DrameniaTabStrip; Command runs when the tab is picked, and a BadgeCount above
    /// zero shows as a badge.
    /// </summary>
    public class DrameniaTabItem : BaseNotifiedEntity
    {
        private int _badgeCount;

        public string Text { get; set; }

        public ICommand Command { get; set; }

        public int BadgeCount
        {
            get => _badgeCount;
            set
            {
                if (_badgeCount == value)
                {
                    return;
                }

                _badgeCount = value;
                OnPropertyChanged(nameof(BadgeCount));
            }
        }
    }
}

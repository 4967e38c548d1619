namespace Apply.Base.CustomRenderer.Models
{
    /// <summary>
    /// Clickable pin the user may drag while IsDraggable is set; the map writes the dropped
    /// position back to Center.
    /// </summary>
    public class DraggableMapPin : ClickableMapPin
    {
        private bool _isDraggable;

        public bool IsDraggable
        {
            get => _isDraggable;
            set
            {
                if (_isDraggable == value)
                {
                    return;
                }

                _isDraggable = value;
                OnPropertyChanged(nameof(IsDraggable));
            }
        }
    }
}

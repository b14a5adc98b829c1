/*
 * Supplies the fixed list of cable-direction options (from the left, from the right), each pairing
 * a DefaultCable.cable value with its display label.
 */
namespace LightbarSetting.Models
{
    using System.Collections.ObjectModel;
    internal class DefaultCableModel
    {
        /// <summary>
        /// Returns the field's own collection rather than a copy, so a caller that edits it changes
        /// what later calls on this model instance return.
        /// </summary>
        public ObservableCollection<DefaultCable> GetDefaultCableData() { return _DefaultCable; }
        private ObservableCollection<DefaultCable> _DefaultCable = new ObservableCollection<DefaultCable>()
        {
           new DefaultCable(){ Cable = DefaultCable.cable.TheLeft,ShowName = "FROM THE LEFT"},
           new DefaultCable(){ Cable = DefaultCable.cable.TheRight,ShowName = "FROM THE RIGHT"},
        };
    }
}

/*
 * Adds a bulk replace to ObservableCollection: writing to Items directly raises no per-item
 * events, so bindings get three notifications in all.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace LorraLia.Helpers
{
    public class ObservableRangeCollection<T> : ObservableCollection<T>
    {
        /// <summary>
        /// Replaces the whole content with the given items and raises one reset notification.
        /// </summary>
        public void ReplaceRange(IEnumerable<T> collection)
        {
            // Copying first keeps a lazy query over this same collection valid after the Clear
            // below.
            var items = new List<T>(collection);
            Items.Clear();
            foreach (var item in items)
                Items.Add(item);

            OnPropertyChanged(new PropertyChangedEventArgs("Count"));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }
}

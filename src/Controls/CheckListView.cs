/*
 * A WPF control that keeps a three-state select-all flag in step with a list of checkable items.
 * Both values are dependency properties, so they can be bound, and the default style is keyed to
 * the control's own type. A class-level click handler receives every button click that bubbles out
 * of the template and passes it to one of two methods. One pushes the select-all flag down to the
 * items, and the other derives the flag from them.
 */
using LightbarSetting.Interfaces;
using System;
using System.Collections;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace LightbarSetting.Controls
{
    public class CheckListView : Control
    {
        public static readonly DependencyProperty IsSelectAllCheckedProperty;
        public static readonly DependencyProperty ItemsSourceProperty;
        
        static CheckListView()
        {
            // Nullable so that null can stand for a partly ticked list; it starts false.
            IsSelectAllCheckedProperty = DependencyProperty.Register("IsSelectAllChecked", typeof(Boolean?), typeof(CheckListView), new PropertyMetadata(false));
            // Typed Object for binding, but both methods below act only when it is an
            // IList<ICheckItem>; anything else makes them return without effect.
            ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(Object), typeof(CheckListView), new PropertyMetadata(null));

            DefaultStyleKeyProperty.OverrideMetadata(typeof(CheckListView), new FrameworkPropertyMetadata(typeof(CheckListView)));
            // The template's boxes (Themes/Generic.xaml) are clicked: the select-all box ticks or
            // clears every item, any other box updates the select-all state.
            EventManager.RegisterClassHandler(typeof(CheckListView), ButtonBase.ClickEvent, new RoutedEventHandler(OnBoxClick));
        }
        private static void OnBoxClick(object sender, RoutedEventArgs e)
        {
            CheckListView view = (CheckListView)sender;
            if (((FrameworkElement)e.OriginalSource).Name == "PART_SelectAll")
                view.CheckAllItems();
            else
                view.UpdateSelectAllState();
        }
        public Boolean? IsSelectAllChecked
        {
            get
            {
                return (Boolean?)GetValue(IsSelectAllCheckedProperty);
            }
            set
            {
                SetValue(IsSelectAllCheckedProperty, value);
            }
        }
        public Object ItemsSource
        {
            get
            {
                return GetValue(ItemsSourceProperty);
            }
            set
            {
                SetValue(ItemsSourceProperty, value);
            }
        }
        public void CheckAllItems()
        {
            var items = (ItemsSource as System.Collections.Generic.IList<ICheckItem>);
            if (items == null)
            {
                return;
            }
            foreach(ICheckItem item in items)
            {
                // Only an exact true ticks the items; false and null both clear them.
                item.IsSelected_Output=IsSelectAllChecked == true ? true : false;
            }
        }

        public void UpdateSelectAllState()
        {
            var items = (ItemsSource as System.Collections.Generic.IList<ICheckItem>);
            if(items==null)
            {
                return;
            }
          // The full-count test runs first, so an empty list sets true. With 3 items, 2 ticked
          // gives null and 0 ticked gives false.
          int totalCheckedItem=  items.Where(item => item.IsSelected_Output).Count();
            if (totalCheckedItem==items.Count)
            {
                IsSelectAllChecked = true;
            }
            else if(totalCheckedItem==0)
            {
                IsSelectAllChecked = false;
            }
            else
            {
                IsSelectAllChecked = null;
            }
        }
    }
}

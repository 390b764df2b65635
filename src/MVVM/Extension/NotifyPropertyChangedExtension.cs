/*
 * Assigns a property's backing field and raises PropertyChanged only when the new value differs
 * from the old one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace REngineer_Panel.MVVM.Extension
{
    public static class NotifyPropertyChangedExtension
    {
        public static void MutateVerbose<TField>(
            this INotifyPropertyChanged e, 
            ref TField field, TField newValue, 
            Action<PropertyChangedEventArgs> raise, 
            [CallerMemberName] string? propertyName = null)
        {
            // With the default comparer, a reference type without an Equals override is compared
            // by reference, and null against null counts as equal.
            if (EqualityComparer<TField>.Default.Equals(field, newValue)) return;
            field = newValue;
            // The event is raised after the assignment, so handlers that read the property see the
            // new value; the name defaults to the calling property.
            raise?.Invoke(new PropertyChangedEventArgs(propertyName));
        }
    }
}

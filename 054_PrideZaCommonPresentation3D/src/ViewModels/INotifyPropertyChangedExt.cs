/*
 * Registers handlers per property name, and each handler receives PropertyChangedEventArgsExt;
 * Unsubscribe matches on the same name and handler.
 */
using System;

namespace PrideZa.Common.Presentation3D.ViewModels
{
    public interface INotifyPropertyChangedExt
    {
        void Subscribe(string propertyName, Action<PropertyChangedEventArgsExt> handler);

        void Unsubscribe(string propertyName, Action<PropertyChangedEventArgsExt> handler);
    }
}

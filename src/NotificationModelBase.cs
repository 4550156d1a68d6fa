/*
 * Implements INotifyPropertyChanged for model classes. Property setters in derived classes such as
 * ImageInfo call SetProperty, which stores a new value and raises PropertyChanged only when that
 * value differs from the current one.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace ReceiptDB.Model
{
    /// <summary>
    /// ViewModel基底クラス
    /// </summary>
    public class NotificationModelBase : INotifyPropertyChanged
    {
        /// <summary>
        /// 通知インターフェース
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// PropertyChangedを通知する。
        /// </summary>
        protected virtual void RaisePropertyChanged([CallerMemberName] string caller = null)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(caller));
            }
        }

        /// <summary>
        /// プロパティをセットし、値が異なるものにはPropertyChangedを通知する。
        /// </summary>
        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string caller = null)
        {
            // Object.Equals handles null on either side and uses the type's Equals override. An
            // equal value returns false and leaves both storage and listeners untouched.
            if (Object.Equals(storage, value))
            {
                return false;
            }

            storage = value;
            RaisePropertyChanged(caller);
            return true;
        }
    }
}

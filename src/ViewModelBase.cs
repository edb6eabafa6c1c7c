using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace rensaren.core
{
    /// <summary>
    /// Базовая модель представления: хранит модель и уведомляет представление об изменении свойств.
    /// </summary>
    public abstract class ViewModelBase<TModel> : INotifyPropertyChanged
    {
        /// <summary>
        /// Модель, по которой построена модель представления.
        /// </summary>
        protected readonly TModel Model;

        public event PropertyChangedEventHandler PropertyChanged;

        protected ViewModelBase(TModel model)
        {
            this.Model = model;
        }

        /// <summary>
        /// Сохраняет новое значение свойства и уведомляет об изменении. Равное значение ничего не меняет и
        /// уведомления не вызывает.
        /// </summary>
        protected void SetPropertyValue<TValue>(ref TValue field, TValue value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<TValue>.Default.Equals(field, value))
            {
                return;
            }

            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

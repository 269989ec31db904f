/*
 * Base for view models. It raises PropertyChanged for named properties and carries a name given at
 * construction.
 */
using System.ComponentModel;

namespace SilentWebsite.ViewModels
{
    public abstract class ViewModelBase: INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Subclasses call this from their setters. The null check covers the case with no
        /// subscribers. Name's own setter raises nothing.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #region Variables
        private string name; 
        #endregion

        #region Properties
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }
        #endregion

        #region Constructors
        protected ViewModelBase(string name)
        {
            this.Name = name;
        } 
        #endregion
    }
}

/*
 * Backs the design page. It asks the shared data service for the control types and fills
 * DynamicControls and the first item of the design menu with them. Menu clicks are turned into
 * adding or deleting elements through the DynamicControlManager base, and SaveCommand sends
 * CurrentProjectPage to the data service. Completed is an event on the engine's single data
 * service, so this view-model listens only until the control list arrives.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using SilentWebsite.Model;
using SilentWebsite.Model.Contracts;
using SilentWebsite.Model.Services;
using SilentWebsite.ViewModels.Commands;
using SilentWebsite.ViewModels.Helpers;
using SilentWebsite.Web;
using Telerik.Windows;
using Telerik.Windows.Controls;

namespace SilentWebsite.ViewModels
{
    public class DesignViewModel : DynamicControlManager
    {
        private ICommand _saveCommand;
        private ICollection<DynamicControl> _dynamicControls;
        private Project _currentProjectPage;



        public ICommand SaveCommand
        {
            get { return _saveCommand; }
            set { _saveCommand = value; }
        }

        public ICollection<DynamicControl> DynamicControls
        {
            get { return _dynamicControls; }
            set { _dynamicControls = value; }
        }

        public Project CurrentProjectPage
        {
            get { return _currentProjectPage; }
            set { _currentProjectPage = value; }
        }

        public DesignViewModel(Panel layoutRoot, RadContextMenu menu)
            : base(layoutRoot, menu)
        {
            SaveCommand = new SimpleCommand(() =>
                {
                    SilentEngine.Instance.Data.UpdateProject(CurrentProjectPage);
                });
            DynamicControls = new System.Collections.ObjectModel.ObservableCollection<DynamicControl>();

            SilentEngine.Instance.Data.Completed += DataOnCompleted;
            // The handler is attached before GetControls is called, so a reply raised during the
            // call is not missed.
            SilentEngine.Instance.Data.GetControls();
            designMenu.ItemClick += MenuBaseItemClick;
        }

        private void DataOnCompleted(object sender, ActionEventArg e)
        {
            // Replies of any other type are ignored and leave the handler attached.
            if (e.Result is ICollection<DynamicControl>)
            {
                var controls = e.Result as ICollection<DynamicControl>;
                // The one reply this page needs has come, so the shared service lets it go.
                SilentEngine.Instance.Data.Completed -= DataOnCompleted;

                DynamicControlFactory.DynamicControls = controls;

                // Items[0] is taken as the add entry. Each control name becomes one of its
                // sub-items, and that header later comes back to MenuItemClickExecute.
                var addButton = (RadMenuItem)designMenu.Items[0];
                controls.ToList().ForEach(x =>
                    {
                        DynamicControls.Add(x);
                        addButton.Items.Add(x.Name);
                    });
            }
        }

        private void MenuBaseItemClick(object sender, RadRoutedEventArgs e)
        {
            var menuItem = e.OriginalSource as RadMenuItem;
            if (menuItem != null)
                MenuItemClickExecute(menuItem.Header.ToString());
        }
        private void MenuItemClickExecute(string name)
        {
            switch (name)
            {
                // Delete removes LastSelectedElement; any other header is passed to
                // DynamicControlFactory.Create as a control name.
                case "Delete":
                    RemoveElement(LastSelectedElement);
                    return;
            }
            AddElement(DynamicControlFactory.Create(name));
        }
    }
}

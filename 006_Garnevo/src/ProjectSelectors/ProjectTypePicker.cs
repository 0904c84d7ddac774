/*
 * Offers the project types a new project can take and keeps one of them selected for binding. The
 * constructor lists every ProjectType value except None and selects the item that matches the
 * given type. GetSelectedProjectType and SetSelectedProjectType convert between enum values and
 * those list items, and every change of selection raises PropertyChanged.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Garnevo.Publisher2.Framework;
using App.Expressions;
using Garnevo.Publisher2.Projects;
using Garnevo.Publisher2.Projects.ProjectBase;
using ProjectTypes;

namespace ProjectSelectors
{
    /// <summary>
    /// Диалог добавления нового проекта.
    /// </summary>
    class ProjectTypePicker : CommandBindingHostBase
    {
        /// <summary>
        /// Backing field; it is null when no listed item matches the requested type.
        /// </summary>
        private ProjectTypeItem selectedProjectTypeVm;

        /// <summary>
        /// События изменения свойств объекта.
        /// </summary>
        public static readonly PropertyChangedEventArgs SelectedProjectTypeVmChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ProjectTypePicker>(o => o.SelectedProjectTypeVm);

        /// <summary>
        /// Доступные типы проектов.
        /// </summary>
        public IEnumerable<ProjectTypeItem> AvailableProjectTypes { get; private set; }

        /// <summary>
        /// Выбранный тип проекта.
        /// </summary>
        public ProjectTypeItem SelectedProjectTypeVm
        {
            get
            {
                return selectedProjectTypeVm;
            }
            set
            {
                selectedProjectTypeVm = value;
                // This is raised on every assignment, even when the same item is set again.
                OnPropertyChanged(SelectedProjectTypeVmChangedArgs);
            }
        }

        public Garnevo.Publisher2.Projects.ProjectBase.ProjectType GetSelectedProjectType()
        {
            // This expects a selection; if none is set, SelectedProjectTypeVm is null and this
            // dereferences it.
            return SelectedProjectTypeVm.ProjectType;
        }

        public void SetSelectedProjectType(Garnevo.Publisher2.Projects.ProjectBase.ProjectType value)
        {
            // A value that is not in the list, such as None, clears the selection to null.
            SelectedProjectTypeVm = AvailableProjectTypes.FirstOrDefault(v => v.ProjectType == value);
        }

        public ProjectTypePicker(Garnevo.Publisher2.Projects.ProjectBase.ProjectType initialProjectType)
        {
            // The filter is deferred, but it runs over the array GetAll built once, so each
            // enumeration yields the same item instances and the lookups return objects the bound
            // list contains.
            AvailableProjectTypes = ProjectTypeItem.GetAll().Where(v => v.ProjectType != Garnevo.Publisher2.Projects.ProjectBase.ProjectType.None);

            SelectedProjectTypeVm = AvailableProjectTypes.FirstOrDefault(v => v.ProjectType == initialProjectType);
        }
    }
}

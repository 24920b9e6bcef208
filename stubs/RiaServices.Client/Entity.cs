// Stand-in for WCF RIA Services' client library: entities, their validation and edit rules, and both ends of
// an association, resolved through the entity container of the set the entity was loaded into.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;

namespace System.ServiceModel.DomainServices.Client
{
    public abstract class Entity : INotifyPropertyChanged
    {
        internal EntitySet EntitySet;

        public event PropertyChangedEventHandler PropertyChanged;

        public abstract object GetIdentity();

        protected void RaisePropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void RaiseDataMemberChanging(string propertyName)
        {
            if (this.EntitySet != null && !this.EntitySet.Operations.HasFlag(EntitySetOperations.Edit))
            {
                throw new NotSupportedException(this.GetType().Name + "." + propertyName + " can't be changed: its entity set does not allow Edit.");
            }
        }

        protected void RaiseDataMemberChanged(string propertyName)
        {
            // Only PropertyChanged is raised here; RIA Services also records the change and marks
            // the entity Modified.
            this.RaisePropertyChanged(propertyName);
        }

        /// <summary>Throws before the write when the value breaks the property's rules.</summary>
        protected void ValidateProperty(string propertyName, object value)
        {
            var editable = this.GetType().GetProperty(propertyName).GetCustomAttribute<EditableAttribute>();
            if (editable != null && !editable.AllowEdit && !(editable.AllowInitialValue && this.EntitySet == null))
            {
                throw new InvalidOperationException(this.GetType().Name + "." + propertyName + " is read-only.");
            }
            Validator.ValidateProperty(value, new ValidationContext(this) { MemberName = propertyName });
        }
    }

    /// <summary>The parent's entities of the association: the container's T that pass the filter, and those added here.</summary>
    public sealed class EntityCollection<T> : IEnumerable<T> where T : Entity
    {
        private readonly Entity parent;
        private readonly Func<T, bool> filter;
        private readonly Action<T> attach;
        private readonly Action<T> detach;
        private readonly List<T> added = new List<T>();

        public EntityCollection(Entity parent, string memberName, Func<T, bool> entityPredicate, Action<T> attachAction, Action<T> detachAction)
        {
            this.parent = parent;
            this.filter = entityPredicate;
            this.attach = attachAction;
            this.detach = detachAction;
        }

        public void Add(T entity)
        {
            if (!this.Contains(entity))
            {
                this.added.Add(entity);
                this.attach(entity);
            }
        }

        public void Remove(T entity)
        {
            if (this.Contains(entity))
            {
                this.added.Remove(entity);
                this.detach(entity);
            }
        }

        public IEnumerator<T> GetEnumerator()
        {
            IEnumerable<T> loaded = this.parent.EntitySet?.EntityContainer.GetEntitySet<T>().Where(this.filter) ?? Enumerable.Empty<T>();
            return loaded.Union(this.added).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }

    /// <summary>The other end of the association: the container's T that passes the filter, until an entity is set.</summary>
    public sealed class EntityRef<T> where T : Entity
    {
        private readonly Entity parent;
        private readonly Func<T, bool> filter;
        private T entity;
        private bool isSet;

        public EntityRef(Entity parent, string memberName, Func<T, bool> entityPredicate)
        {
            this.parent = parent;
            this.filter = entityPredicate;
        }

        public T Entity
        {
            get { return this.isSet ? this.entity : this.parent.EntitySet?.EntityContainer.GetEntitySet<T>().FirstOrDefault(this.filter); }
            set { this.entity = value; this.isSet = true; }
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class RoundtripOriginalAttribute : Attribute
    {
    }
}

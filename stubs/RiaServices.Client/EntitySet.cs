// Stand-in for WCF RIA Services' client library: the entity sets of a context and the operations they allow.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace System.ServiceModel.DomainServices.Client
{
    [Flags]
    public enum EntitySetOperations
    {
        None = 0,
        Add = 1,
        Edit = 2,
        Remove = 4,
        All = Add | Edit | Remove,
    }

    public abstract class EntitySet : IEnumerable
    {
        internal readonly List<Entity> Entities = new List<Entity>();

        internal EntityContainer EntityContainer;

        internal EntitySetOperations Operations;

        /// <summary>Adds a loaded entity; one with the identity of an entity already here leaves that one in place.</summary>
        internal Entity Load(Entity entity)
        {
            Entity existing = this.Entities.FirstOrDefault(e => Equals(e.GetIdentity(), entity.GetIdentity()));
            if (existing != null)
            {
                return existing;
            }
            entity.EntitySet = this;
            this.Entities.Add(entity);
            return entity;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.Entities.GetEnumerator();
        }
    }

    public sealed class EntitySet<T> : EntitySet, IEnumerable<T> where T : Entity
    {
        public IEnumerator<T> GetEnumerator()
        {
            return this.Entities.Cast<T>().GetEnumerator();
        }
    }

    public abstract class EntityContainer
    {
        private readonly Dictionary<Type, EntitySet> entitySets = new Dictionary<Type, EntitySet>();

        protected void CreateEntitySet<T>(EntitySetOperations supportedOperations) where T : Entity
        {
            this.entitySets[typeof(T)] = new EntitySet<T> { EntityContainer = this, Operations = supportedOperations };
        }

        public EntitySet<T> GetEntitySet<T>() where T : Entity
        {
            return (EntitySet<T>)this.entitySets[typeof(T)];
        }
    }
}

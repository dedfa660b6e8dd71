/*
 * Base class that copies a derived object by reflection. It reads every public instance property
 * with a public getter and a setter, then every public instance field not shadowed by a same-named
 * property, from this instance and writes each into a fresh instance of the same runtime type.
 * Callers name members to skip with ExcludeProperty or ExcludeField before cloning, and can undo
 * that with the Include methods. CloneGeneric and Clone run the same copy, returning T or object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace GarneLio.GTD.Common.DataObjects
{
    public abstract class Cloneable<T> : ICloneable
    {
        #region Private Members 

        /// <summary>
        /// Names skipped by the property pass. The list is private, so a clone builds its own empty
        /// lists from the field initializers instead of receiving these entries.
        /// </summary>
        private readonly List<string> ignoreProperties = new List<string>();

        private readonly List<string> ignoreFields = new List<string>();

        #endregion

        #region Constructor

        protected Cloneable()
        {
        }

        #endregion

        #region Public Members  

        /// <summary>
        /// Names are not checked against the type and may be added more than once. List.Remove
        /// drops only one entry, so a name excluded twice stays excluded after a single
        /// IncludeProperty.
        /// </summary>
        public bool ExcludeProperty(string propertyName)
        {
            ignoreProperties.Add(propertyName);
            return true;
        }

        public bool IncludeProperty(string propertyName)
        {
            // Removes the name from both lists, so IncludeProperty("X") also re-includes a field
            // named X.
            var _ = RemoveFromIgnoreLists(propertyName);
            return true;
        }

        public bool ExcludeField(string fieldName)
        {
            ignoreFields.Add(fieldName);
            return true;
        }

        public bool IncludeField(string field)
        {
            var _ = RemoveFromIgnoreLists(field);
            return true;
        }

        public T CloneGeneric()
        {
            PropertyInfo[] properties = this.GetType()
                                            .GetProperties(BindingFlags.Public | BindingFlags.Instance)
                                            .Where(item => !ignoreProperties.Contains(item.Name))
                                            .ToArray();

            FieldInfo[] fields = this.GetType()
                                     .GetFields(BindingFlags.Public | BindingFlags.Instance)
                                     .Where(item => !ignoreFields.Contains(item.Name) && 
                                                    !properties.Any(propertyItem => propertyItem.Name == item.Name))
                                     .ToArray();

            // The runtime type needs a public parameterless constructor, or CreateInstance throws
            // MissingMethodException. The cast throws InvalidCastException if that type is not T.
            T clone = (T)Activator.CreateInstance(this.GetType());

            foreach (var item in properties)
            {
                // Only properties with a public getter and a setter are copied.
                if (item.GetGetMethod() != null && item.CanWrite)
                    item.SetValue(clone, item.GetValue(this));
            }

            foreach (var item in fields)
            {
                if (item.IsPublic)
                    item.SetValue(clone, item.GetValue(this));
            }

            return clone;
        }

        #endregion

        #region ICloneable Implementation

        /// <inheritdoc />
        public object Clone()
        {
            PropertyInfo[] properties = this.GetType()
                                            .GetProperties(BindingFlags.Public | BindingFlags.Instance)
                                            .Where(item => !ignoreProperties.Contains(item.Name))
                                            .ToArray();

            FieldInfo[] fields = this.GetType()
                                     .GetFields(BindingFlags.Public | BindingFlags.Instance)
                                     .Where(item => !ignoreFields.Contains(item.Name) &&
                                                    !properties.Any(propertyItem => propertyItem.Name == item.Name))
                                     .ToArray();

            object clone = Activator.CreateInstance(this.GetType());

            foreach (var item in properties)
            {
                if (item.GetGetMethod() != null && item.CanWrite)
                    item.SetValue(clone, item.GetValue(this));
            }

            foreach (var item in fields)
            {
                if (item.IsPublic)
                    item.SetValue(clone, item.GetValue(this));
            }

            return clone;
        }

        #endregion

        #region Private Helper Methods  

        private bool RemoveFromIgnoreLists(string propertyName)
        {
            if (ignoreProperties.Contains(propertyName))
                ignoreProperties.Remove(propertyName);

            if (ignoreFields.Contains(propertyName))
                ignoreFields.Remove(propertyName);

            return true;
        }
        #endregion
    }
}

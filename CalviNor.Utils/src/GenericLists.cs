/*
 * Wraps business objects together with an ISessionScope, in one view for a list of objects and one
 * for a single object. Each view decides whether saving is needed by checking whether the scope is
 * dirty or holds an object it does not yet contain, and persists through SaveOrUpdate. Deletion
 * only touches objects the scope contains. Validation goes through an optional delegate whose
 * empty-string result means valid. Scope must be assigned before the change, save or delete
 * members are used, because the parameterless constructors leave it null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PT.FrameworkIntegration.DAL;

namespace CalviNor.Utils
{
    #region GenericObjectListView

    public class GenericObjectListView<T>
    {

        #region fields
        private IList<T> _businessObjects;
        private ISessionScope _scope;
        private ObjectValidatorDelegate _objectValidatorMethod;
        private ObjectsValidatorDelegate _objectsValidatorMethod;

        public delegate string ObjectValidatorDelegate(T objectToValidate);
        public delegate string ObjectsValidatorDelegate(IList<T> objectsToValidate);
       
        public IList<T> BusinessObjects
        {
            get { return _businessObjects; }
            set { _businessObjects = value; }
        }
        public ISessionScope Scope
        {
            get { return _scope; }
            set { _scope = value; }
        }
        /// <summary>
        /// This returns true as soon as one item is missing from the scope, meaning it has not been
        /// persisted there yet, and it returns false for an empty list.
        /// </summary>
        public bool ItemsAdded
        {
            get
            {
                foreach (var item in BusinessObjects)
                {
                    if (!Scope.Contains(item))
                        return true;
                }
                return false;
            }
        }
        /// <summary>
        /// IsDirty covers edits to objects the scope already holds, and ItemsAdded covers new
        /// objects that IsDirty would not report.
        /// </summary>
        public bool ListChanged
        {
            get
            {
                return Scope.IsDirty() || ItemsAdded;
            }
        }
        public ObjectValidatorDelegate ObjectValidatorMethod
        {
            get { return _objectValidatorMethod; }
            set { _objectValidatorMethod = value; }
        }
        public ObjectsValidatorDelegate ObjectsValidatorMethod
        {
            get { return _objectsValidatorMethod; }
            set { _objectsValidatorMethod = value; }
        }
       
        #endregion

        #region c-tors
        public GenericObjectListView()
        {
            BusinessObjects = new List<T>();
        }
        public GenericObjectListView(ISessionScope scope): this()
        {
            Scope = scope;
        }
        #endregion

        #region methods
        /// <summary>
        /// Once any change is detected, every item is passed to SaveOrUpdate, not only the changed
        /// ones. For example, a list of three objects with one new object produces three
        /// SaveOrUpdate calls.
        /// </summary>
        public void SaveObjects()
        {
            if (ListChanged)
            {
                foreach (var item in BusinessObjects)
                {
                    Scope.SaveOrUpdate(item);
                }
            }
        }

        /// <summary>
        /// An object that the scope does not contain is ignored rather than deleted. The object is
        /// also not removed from BusinessObjects, so the caller must drop it from the list.
        /// </summary>
        public void DeleteObject (T objToDelete)
        {
            if (Scope.Contains(objToDelete))
                Scope.Delete(objToDelete);
        }        

        /// <summary>
        /// When no validator is set, an empty string is returned, which callers read as valid.
        /// </summary>
        public string ValidateObjects()
        {
            if (ObjectsValidatorMethod != null)
                return ObjectsValidatorMethod(BusinessObjects);
            return string.Empty;
        }

        public string ValidateObject(T objToValidate)
        {
            if (ObjectValidatorMethod != null)
                return ObjectValidatorMethod(objToValidate);
            return string.Empty;
        }
        #endregion
    }
    #endregion

    #region GenericObjectView

    /// <summary>
    /// Holds a single object, along with the list of existing objects that is handed to its
    /// validator for checks against other records.
    /// </summary>
    public class GenericObjectView<T>
    {
        #region fields
        private T _businessObject;
        private List<T> _businessObjectList;
        private ISessionScope _scope;
        private IList<T> _listOfExistingObjects;
        private ObjectValidatorDelegate _objectValidatorMethod;

        public delegate string ObjectValidatorDelegate(T objectToValidate, IList<T> listOfExistingObjects);
           
        public T BusinessObject
        {
            get { return _businessObject; }
            set { _businessObject = value; }
        }
        public List<T> BusinessObjectList
        {
            get { return _businessObjectList; }
            set { _businessObjectList = value; }
        }
        public ISessionScope Scope
        {
            get { return _scope; }
            set { _scope = value; }
        }
        public IList<T> ListOfExistingObjects
        {
            get { return _listOfExistingObjects; }
            set { _listOfExistingObjects = value; }
        }
        /// <summary>
        /// This is true while the scope does not contain BusinessObject, so a new object counts as
        /// changed.
        /// </summary>
        public bool ItemAdded
        {
            get 
            {
                if (!Scope.Contains(BusinessObject))
                    return true;
                return false;
            }
        }
        public bool ItemChanged
        {
            get
            {
                return Scope.IsDirty() || ItemAdded;
            }
        }
        public ObjectValidatorDelegate ObjectValidatorMethod
        {
            get { return _objectValidatorMethod; }
            set { _objectValidatorMethod = value; }
        }
        #endregion
        #region c-tors
        public GenericObjectView()
        {
        }
        /// <summary>
        /// This constructor sets only Scope and leaves BusinessObject, ListOfExistingObjects and
        /// the validator at their defaults.
        /// </summary>
        public GenericObjectView(ISessionScope scope) : this()
        {
            Scope = scope;
        }
        public GenericObjectView(ISessionScope scope, T businessObject, IList<T> listOfExistingObjects, ObjectValidatorDelegate validator)
            : this(scope)
        {
            BusinessObject = businessObject;
            ListOfExistingObjects = listOfExistingObjects;
            ObjectValidatorMethod = validator;
        }
        #endregion
        #region methods
        public void SaveObject()
        {
            if (ItemChanged)
            {
                Scope.SaveOrUpdate(BusinessObject);
            }
        }
        public void DeleteObject()
        {
            if (Scope.Contains(BusinessObject))
                Scope.Delete(BusinessObject);
        }
        /// <summary>
        /// Any exception thrown by the validator becomes a fixed non-empty message, so a failing
        /// validation still blocks a save in ValidateAndSaveObject.
        /// </summary>
        public string ValidateObject()
        {
            if (ObjectValidatorMethod != null)
            {
                try
                {
                    return ObjectValidatorMethod(BusinessObject, ListOfExistingObjects);
                }
                catch (Exception)
                {
                    return "Internal data base error";
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// The object is saved only when validation returns exactly an empty string, and the
        /// message is returned either way. For example, a result of "Name exists" returns that text
        /// and skips SaveObject.
        /// </summary>
        public string ValidateAndSaveObject()
        {
            string validator = ValidateObject();
            if (validator == string.Empty)
                SaveObject();
            return validator;
        }

        #endregion
    }
    #endregion  
}

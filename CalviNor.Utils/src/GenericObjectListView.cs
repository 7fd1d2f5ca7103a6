/*
 * Holds a list of business objects alongside a session scope. It saves the whole list when the
 * scope is dirty or any object is still unknown to it, deletes single objects through the scope
 * and validates through optional delegates. Scope must be set, either by the second constructor or
 * the property, before any change, save or delete member runs.
 */
using System;
using System.Collections.Generic;
using PT.FrameworkIntegration.DAL;

namespace CalviNor.Utils
{
    //in this object you can put all exising new and deleted to this objects
    //applying save command  will cause rewriting all existing in DB objects to 
    //all new objects
    public class GenericObjectListView<T>
    {
        public IList<T> BusinessObjects { get; set; }
        public ISessionScope Scope { get; set; }

        public bool ItemsAdded
        {
            get
            {
                // Stops at the first object the scope does not contain. An empty list gives false.
                foreach (T businessObject in BusinessObjects)
                {
                    if (!Scope.Contains(businessObject))
                        return true;
                }
                return false;
            }
        }

        public bool ListChanged
        {
            get { return Scope.IsDirty() || ItemsAdded; }
        }

        public ObjectValidatorDelegate ObjectValidatorMethod { get; set; }
        public ObjectsValidatorDelegate ObjectsValidatorMethod { get; set; }


        public GenericObjectListView()
        {
            BusinessObjects = new List<T>();
        }

        public GenericObjectListView(ISessionScope scope)
            : this()
        {
            Scope = scope;
        }

        public void SaveObjects()
        {
            // Once anything has changed, every object in the list is saved, not only the changed
            // or added ones.
            if (ListChanged)
            {
                //saving object to DB
                foreach (T businessObject in BusinessObjects)
                    Scope.SaveOrUpdate(businessObject);
            }
        }

        public void DeleteObject(T objToDelete)
        {
            // Objects unknown to the scope are ignored. The object stays in BusinessObjects after
            // deletion.
            if (Scope.Contains(objToDelete))
                Scope.Delete(objToDelete);

        }

        public string ValidateObjects()
        {
            // An empty string means there is no validator, and otherwise is whatever the delegate
            // returns.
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



        public delegate string ObjectValidatorDelegate(T objectToValidate);


        public delegate string ObjectsValidatorDelegate(IList<T> objectsToValidate);

    }
}

/*
 * Wraps one business object with its session scope. It saves the object only when the scope is
 * dirty or does not yet contain it. It validates through a delegate that also receives the scope
 * and a list of existing objects. ValidateAndSaveObject runs the validation first and saves only
 * when it returns an empty message.
 */
using System;
using System.Collections.Generic;
using PT.FrameworkIntegration.DAL;

namespace CalviNor.Utils
{
    public class GenericObjectView<T>
    {
        public T BusinessObject {get; set;}
        public List<T> BusinessObjectList { get; set; }
        public ISessionScope Scope { get; set; }
        public IList<T> ListOfExistingObjects { get; set; }

        public bool ItemAdded
        {
            get
            {
                // True for an object the scope does not contain, meaning it has not been saved or
                // loaded through this scope.
                if(!Scope.Contains(BusinessObject))
                return true;
                return false;
            }
        }

        public bool ItemChanged
        {
            // IsDirty covers the whole scope, so changes to other objects in it also count.
            get{return  Scope.IsDirty() || ItemAdded;}
        }

        public ObjectValidatorDelegate ObjectValidatorMethod { get; set; }

        public GenericObjectView()
        {}

        public GenericObjectView(ISessionScope  scope) : this()
        {
            Scope= scope;
        }

        public GenericObjectView(ISessionScope scope,T businessObject,IList<T> listOfExistingObjects, ObjectValidatorDelegate validator)
            :this(scope)
        {
            BusinessObject = businessObject;
            ListOfExistingObjects = listOfExistingObjects;
            ObjectValidatorMethod = validator;
        }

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

        public string ValidateObject()
        {
            if(ObjectValidatorMethod!=null)
            {
                try
                {

                    // Any exception thrown by the validator becomes a fixed non-empty message, so
                    // ValidateAndSaveObject then skips the save.
                    return ObjectValidatorMethod(Scope, BusinessObject, ListOfExistingObjects);
                }
                catch(Exception)
                {
                    return "Internal data base error";
                }
            }
            return string.Empty;
        }

        public string ValidateAndSaveObject()
        {
            string messwage = ValidateObject();
            // Only an exactly empty message allows saving. A null from the validator does not
            // equal string.Empty and also blocks the save.
            if (messwage == string.Empty)
                SaveObject();
            return messwage;

        }

        public delegate string ObjectValidatorDelegate(ISessionScope scope, T objectToValidate , IList<T> listOfExistingObjects);


    }
}

/*
 * Exception type that flattens Entity Framework validation errors into readable strings, one entry
 * per failed property across every invalid entity.
 */
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Validation;

namespace ZalbeRio.Common
{
    public class MyException : DbEntityValidationException
    {
        public List<string> ErrorMessage { get; set; }

        public MyException()
        {
        }

        public MyException(DbEntityValidationException ex)
        {
            // Only this constructor fills ErrorMessage; the other two leave it null, and none
            // keeps the passed exception as its inner exception.
            ErrorMessage = new List<string>();

            foreach (var eve in ex.EntityValidationErrors)
            {
                foreach (var ve in eve.ValidationErrors)
                {
                    var error = string.Format("属性:'{0}' 错误信息:'{1}'", ve.PropertyName, ve.ErrorMessage);
                    ErrorMessage.Add(error);
                }
            }
        }

        public MyException(DbUpdateException ex)
        {
        }
    }
}

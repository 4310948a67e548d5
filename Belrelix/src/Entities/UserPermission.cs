/*
 * Pairs one UserModule with one UserAction under an Id, and implements IEntity.
 */
using System;
using Belrelix.Models.Common;

namespace Belrelix.Entities
{
    public class UserPermission : IEntity
    {
        public int Id { get; set; }
        public UserModule Module { get; set; }
        public UserAction Action { get; set; }
    }
}

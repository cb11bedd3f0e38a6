/*
 * Records an edit entry made up of an entity type and id, the Username who made it, a time and a
 * status.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Flow.Data
{
    public class Edit
    {
        [Key]
        public int EditID { get; set; }
        /// <summary>
        /// EntityTypeID and Status are both stored as int, so renumbering EntityType or EditStatus
        /// members changes what saved rows mean.
        /// </summary>
        [Column(TypeName = "int")]
        public EntityType EntityTypeID { get; set; }
        /// <summary>
        /// No navigation is mapped for EntityID, and it is read together with EntityTypeID.
        /// </summary>
        public int EntityID { get; set; }
        public int UsernameID { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime DateTime { get; set; }
        [Column(TypeName = "int")]
        public EditStatus Status { get; set; }

        [ForeignKey("UsernameID"), InverseProperty("Edits")]
        public virtual Username Username { get; set; }
    }
}

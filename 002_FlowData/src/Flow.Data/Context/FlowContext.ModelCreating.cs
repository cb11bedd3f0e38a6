/*
 * Wires up the entity relationships that EF Core conventions cannot pair on their own, then
 * renames every table to its class name. Most entities configured here hold two navigations to the
 * same target type, such as MeasureAggregation's Measure and AggregatedMeasure, so each navigation
 * is tied explicitly to its inverse member and its foreign key column. The table renaming loop
 * runs after all relationship setup and covers every entity type in the model at that point.
 */
using Microsoft.EntityFrameworkCore;

namespace Flow.Data
{
    public partial class FlowContext : DbContext
    {
        /// <summary>
        /// Runs when EF Core builds the model; each HasOne/WithOne/WithMany chain names the
        /// dependent navigation, the inverse member on the principal and the key property, so two
        /// relationships between the same pair of types map to different columns.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<EventAttributeManual>(entity =>
            {
                // For a one-to-one relationship the generic argument to HasForeignKey marks
                // EventAttributeManual as the dependent side holding EventAttributeID; without it
                // EF cannot tell which end carries the key.
                entity.HasOne(d => d.EventAttribute).WithOne(p => p.EventAttributeManualEventAttribute).HasForeignKey<EventAttributeManual>(d => d.EventAttributeID);
                entity.HasOne(d => d.FilterAttribute).WithMany(p => p.EventAttributeManualFilterAttributes).HasForeignKey(d => d.FilterAttributeID);
            });

            modelBuilder.Entity<MeasureAggregation>(entity =>
            {
                entity.HasOne(d => d.Measure).WithOne(p => p.MeasureAggregationMeasure).HasForeignKey<MeasureAggregation>(d => d.MeasureID);
                entity.HasOne(d => d.AggregatedMeasure).WithMany(p => p.MeasureAggregationAggregatedMeasures).HasForeignKey(d => d.AggregatedMeasureID);
            });

            modelBuilder.Entity<MeasureManual>(entity =>
            {
                entity.HasOne(d => d.Measure).WithOne(p => p.MeasureManualMeasure).HasForeignKey<MeasureManual>(d => d.MeasureID);
                entity.HasOne(d => d.SetToMeasure).WithMany(p => p.MeasureManualSetToMeasures).HasForeignKey(d => d.SetToMeasureID);
            });

            modelBuilder.Entity<EventPeriodPredecessor>(entity =>
            {
                // EventPeriodPredecessor is a link row: the EventPeriod side lists it in
                // Predecessors, and the entity referenced by PredecessorID lists the same row in
                // Successors, so one row serves both directions of the graph.
                entity.HasOne(d => d.EventPeriod).WithMany(p => p.Predecessors).HasForeignKey(d => d.EventPeriodID);
                entity.HasOne(d => d.Predecessor).WithMany(p => p.Successors).HasForeignKey(d => d.PredecessorID);
            });

            modelBuilder.Entity<TimeSlicePredecessor>(entity =>
            {
                entity.HasOne(d => d.TimeSlice).WithMany(p => p.Predecessors).HasForeignKey(d => d.TimeSliceID);
                entity.HasOne(d => d.Predecessor).WithMany(p => p.Successors).HasForeignKey(d => d.PredecessorID);
            });

            modelBuilder.Entity<FormGroupEventSchemeEventAttributeFilter>(entity =>
            {
                entity.HasOne(d => d.FilterAttribute).WithMany(p => p.FormGroupEventSchemeEventAttributeFilterFilterAttributes).HasForeignKey(d => d.FilterAttributeID);
                entity.HasOne(d => d.FormGroupEventSchemeEventAttribute).WithMany(p => p.FormGroupEventSchemeEventAttributeFilterFormGroupEventSchemeEventAttributes).HasForeignKey(d => d.FormGroupEventSchemeEventAttributeID);
            });

            modelBuilder.Entity<MeasureConnection>(entity =>
            {
                entity.HasOne(d => d.Measure).WithMany(p => p.MeasureConnections).HasForeignKey(d => d.MeasureID);
                entity.HasOne(d => d.Tag).WithMany(p => p.DependantMeasureConnections).HasForeignKey(d => d.TagID);
            });

            modelBuilder.Entity<Measure>(entity =>
            {
                // Measure refers to itself twice: ParentID builds a tree whose children are
                // collected in InverseParent, and TemplateID links measures to a template measure
                // whose dependents are collected in InverseTemplate.
                entity.HasOne(d => d.Parent).WithMany(p => p.InverseParent).HasForeignKey(d => d.ParentID);
                entity.HasOne(d => d.Template).WithMany(p => p.InverseTemplate).HasForeignKey(d => d.TemplateID);
            });

            modelBuilder.Entity<MetricFolder>(entity =>
            {
                entity.HasOne(d => d.Parent).WithMany(p => p.InverseParent).HasForeignKey(d => d.ParentID);
                entity.HasOne(d => d.Template).WithMany(p => p.InverseTemplate).HasForeignKey(d => d.TemplateID);
            });

            modelBuilder.Entity<TemplateMeasureAggregation>(entity =>
            {
                entity.HasOne(d => d.AggregatedTemplateMeasure).WithMany(p => p.TemplateMeasureAggregationAggregatedTemplateMeasures).HasForeignKey(d => d.AggregatedTemplateMeasureID);
                entity.HasOne(d => d.TemplateMeasure).WithMany(p => p.TemplateMeasureAggregationTemplateMeasures).HasForeignKey(d => d.TemplateMeasureID);
            });

            modelBuilder.Entity<TemplateMeasureManual>(entity =>
            {
                entity.HasOne(d => d.SetToTemplateMeasure).WithMany(p => p.TemplateMeasureManualSetToTemplateMeasures).HasForeignKey(d => d.SetToTemplateMeasureID);
                entity.HasOne(d => d.TemplateMeasure).WithMany(p => p.TemplateMeasureManualTemplateMeasures).HasForeignKey(d => d.TemplateMeasureID);
            });

            // The database names each table after its entity class
            foreach (var entityType in modelBuilder.Model.GetEntityTypes())
            {
                // ClrType.Name is the bare class name without namespace, so the Measure entity
                // maps to a table named Measure instead of a name derived by convention.
                entityType.SetTableName(entityType.ClrType.Name);
            }
        }
    }
}

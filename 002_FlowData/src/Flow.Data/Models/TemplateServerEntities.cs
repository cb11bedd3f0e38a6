/*
 * Holds one list per entity kind. Entities from different template servers share these lists and
 * are told apart only by their TemplateServerID. The constructor gives every list an empty
 * instance. RemoveAll(id) strips the entries stamped with that ID from each non-null list.
 * Add(source, id) overwrites the ID on every entity in source and appends those same objects here.
 * Calling RemoveAll(id) and then Add(source, id) swaps one server's entities for a new set, while
 * Add alone appends without checking for duplicates.
 */
using System.Collections.Generic;

namespace Flow.Data.Models
{
	/// <summary>
	/// Every element type must expose a settable TemplateServerID that compares with an int. Add
	/// assigns it through the foreach variable, which compiles only for reference types, so the
	/// objects appended here are the caller's own instances.
	/// </summary>
	public class TemplateServerEntities
	{
		/// <summary>
		/// The lists have public setters, so a caller can replace one or set it to null. RemoveAll
		/// then skips the null list, while Add throws NullReferenceException when it reaches it.
		/// </summary>
		public List<TemplateFolder> TemplateFolders { get; set; }
		public List<TemplateMetricFolder> TemplateMetricFolders { get; set; }
		public List<TemplateMetric> TemplateMetrics { get; set; }
		public List<TemplateMeasure> TemplateMeasures { get; set; }
		public List<TemplateMeasureManual> TemplateMeasureManuals { get; set; }
		public List<TemplateMeasureAggregation> TemplateMeasureAggregations { get; set; }
		public List<TemplateMeasureCalculation> TemplateMeasureCalculations { get; set; }
		public List<TemplateMeasureCalculationDependancy> TemplateMeasureCalculationDependancies { get; set; }
		public List<TemplateMeasureModelAttribute> TemplateMeasureModelAttributes { get; set; }
		public List<TemplateMeasureProperty> TemplateMeasureProperties { get; set; }
		public List<Limit> Limits { get; set; }
		public List<TemplateMeasureLimit> TemplateMeasureLimits { get; set; }
		public List<TemplateMeasureLimitInstance> TemplateMeasureLimitInstances { get; set; }
		public List<TemplateMeasureLimitProperty> TemplateMeasureLimitProperties { get; set; }
		public List<TemplateMeasureLimitValue> TemplateMeasureLimitValues { get; set; }
		public List<TemplateMeasureLimitValueProperty> TemplateMeasureLimitValueProperties { get; set; }

		//Functions
		public List<Function> Functions { get; set; }

		//Forms
		public List<FormFolder> FormFolders { get; set; }
		public List<Form> Forms { get; set; }
		public List<FormGroup> FormGroups { get; set; }
		public List<FormGroupMeasure> FormGroupMeasures { get; set; }
		public List<FormProperty> FormProperties { get; set; }


		/// <summary>
		/// The report lists are declared in one order, and RemoveAll visits them in another. Each
		/// list is handled on its own, so the visiting order does not change the result.
		/// </summary>
		public List<ReportFolder> ReportFolders { get; set; }
		public List<Report> Reports { get; set; }
		public List<ReportProperty> ReportProperties { get; set; }
		public List<ReportGroup> ReportGroups { get; set; }
		public List<ReportGroupProperty> ReportGroupProperties { get; set; }
		public List<ReportGroupMeasure> ReportGroupMeasures { get; set; }
		public List<ReportGroupMeasureProperty> ReportGroupMeasureProperties { get; set; }

		public List<Chart> Charts { get; set; }
		public List<ChartProperty> ChartProperties { get; set; }
		public List<ChartComponent> ChartComponents { get; set; }
		public List<ChartComponentProperty> ChartComponentProperties { get; set; }
		public List<ChartItem> ChartItems { get; set; }
		public List<ChartItemProperty> ChartItemProperties { get; set; }

		/// <summary>
		/// Starting every list empty and non-null lets Add append at once, and it makes a fresh
		/// instance a valid source for Add that contributes nothing. Anything that later sets a
		/// list to null must restore it before calling Add.
		/// </summary>
		public TemplateServerEntities()
		{
			this.TemplateFolders = new List<TemplateFolder>();
			this.TemplateMetricFolders = new List<TemplateMetricFolder>();
			this.TemplateMetrics = new List<TemplateMetric>();
			this.TemplateMeasures = new List<TemplateMeasure>();
			this.TemplateMeasureManuals = new List<TemplateMeasureManual>();
			this.TemplateMeasureAggregations = new List<TemplateMeasureAggregation>();
			this.TemplateMeasureCalculations = new List<TemplateMeasureCalculation>();
			this.TemplateMeasureCalculationDependancies = new List<TemplateMeasureCalculationDependancy>();
			this.TemplateMeasureModelAttributes = new List<TemplateMeasureModelAttribute>();
			this.TemplateMeasureProperties = new List<TemplateMeasureProperty>();
			this.Limits = new List<Limit>();
			this.TemplateMeasureLimits = new List<TemplateMeasureLimit>();
			this.TemplateMeasureLimitInstances = new List<TemplateMeasureLimitInstance>();
			this.TemplateMeasureLimitProperties = new List<TemplateMeasureLimitProperty>();
			this.TemplateMeasureLimitValues = new List<TemplateMeasureLimitValue>();
			this.TemplateMeasureLimitValueProperties = new List<TemplateMeasureLimitValueProperty>();
			this.Functions = new List<Function>();

			//Forms
			this.FormFolders = new List<FormFolder>();
			this.Forms = new List<Form>();
			this.FormGroups = new List<FormGroup>();
			this.FormGroupMeasures = new List<FormGroupMeasure>();
			this.FormProperties = new List<FormProperty>();

			this.ReportFolders = new List<ReportFolder>();
			this.Reports = new List<Report>();
			this.ReportProperties = new List<ReportProperty>();
			this.ReportGroups = new List<ReportGroup>();
			this.ReportGroupProperties = new List<ReportGroupProperty>();
			this.ReportGroupMeasures = new List<ReportGroupMeasure>();
			this.ReportGroupMeasureProperties = new List<ReportGroupMeasureProperty>();

			this.Charts = new List<Chart>();
			this.ChartProperties = new List<ChartProperty>();
			this.ChartComponents = new List<ChartComponent>();
			this.ChartComponentProperties = new List<ChartComponentProperty>();
			this.ChartItems = new List<ChartItem>();
			this.ChartItemProperties = new List<ChartItemProperty>();
		}


		/// <summary>
		/// Removes, list by list, every entity whose TemplateServerID equals templateServerID and
		/// leaves entities of other servers in place. For example, IDs 1, 2, 1 in TemplateFolders
		/// become just the 2 after RemoveAll(1). Only that one field is read, so nothing cascades
		/// between lists. An ID that matches nothing leaves every list unchanged. The counts
		/// returned by List.RemoveAll are discarded.
		/// </summary>
		public void RemoveAll(int templateServerID)
		{
			// Each list is null-checked because its setter is public. A null list is skipped, not
			// recreated, so it is still null afterwards.
			if(this.TemplateFolders != null)
				this.TemplateFolders.RemoveAll(entity =>
				{
					return entity.TemplateServerID == templateServerID;
				});

			if(this.TemplateMetricFolders != null)
				this.TemplateMetricFolders.RemoveAll(entity =>
				{
					return entity.TemplateServerID == templateServerID;
				});

			if(this.TemplateMetrics != null)
				this.TemplateMetrics.RemoveAll(entity =>
				{
					return entity.TemplateServerID == templateServerID;
				});

			if(this.TemplateMeasures != null)
				this.TemplateMeasures.RemoveAll(entity =>
				{
					return entity.TemplateServerID == templateServerID;
				});

			if(this.TemplateMeasureManuals != null)
				this.TemplateMeasureManuals.RemoveAll(entity =>
				{
					return entity.TemplateServerID == templateServerID;
				});

			if(this.TemplateMeasureAggregations != null)
				this.TemplateMeasureAggregations.RemoveAll(entity =>
				{
					return entity.TemplateServerID == templateServerID;
				});

			if(this.TemplateMeasureCalculations != null)
				this.TemplateMeasureCalculations.RemoveAll(entity =>
				{
					return entity.TemplateServerID == templateServerID;
				});

			if(this.TemplateMeasureCalculationDependancies != null)
				this.TemplateMeasureCalculationDependancies.RemoveAll(entity =>
				{
					return entity.TemplateServerID == templateServerID;
				});

			if(this.TemplateMeasureProperties != null)
				this.TemplateMeasureProperties.RemoveAll(entity =>
				{
					return entity.TemplateServerID == templateServerID;
				});

			if(this.TemplateMeasureModelAttributes != null)
				this.TemplateMeasureModelAttributes.RemoveAll(entity =>
				{
					return entity.TemplateServerID == templateServerID;
				});

			// Each predicate reads only its own entity. Removing from Limits before or after
			// TemplateMeasureLimits therefore gives the same lists.
			if(this.Limits != null)
				this.Limits.RemoveAll(entity =>
				{
					return entity.TemplateServerID == templateServerID;
				});

			if(this.TemplateMeasureLimits != null)
				this.TemplateMeasureLimits.RemoveAll(entity =>
				{
					return entity.TemplateServerID == templateServerID;
				});

			if(this.TemplateMeasureLimitInstances != null)
				this.TemplateMeasureLimitInstances.RemoveAll(entity =>
				{
					return entity.TemplateServerID == templateServerID;
				});

			if(this.TemplateMeasureLimitProperties != null)
				this.TemplateMeasureLimitProperties.RemoveAll(entity =>
				{
					return entity.TemplateServerID == templateServerID;
				});

			if(this.TemplateMeasureLimitValues != null)
				this.TemplateMeasureLimitValues.RemoveAll(entity =>
				{
					return entity.TemplateServerID == templateServerID;
				});

			if(this.TemplateMeasureLimitValueProperties != null)
				this.TemplateMeasureLimitValueProperties.RemoveAll(entity =>
				{
					return entity.TemplateServerID == templateServerID;
				});

			// Functions are matched on server ID alone, with no check against entries in any other
			// list.
			if(this.Functions != null)
				this.Functions.RemoveAll(entity =>
				{
					return entity.TemplateServerID == templateServerID;
				});

			if(this.FormFolders != null)
				this.FormFolders.RemoveAll(entity =>
				{
					return entity.TemplateServerID == templateServerID;
				});

			// The form lists are matched separately. An entry in FormGroups stays if its own
			// TemplateServerID differs, whatever is removed from Forms.
			if(this.Forms != null)
				this.Forms.RemoveAll(entity =>
				{
					return entity.TemplateServerID == templateServerID;
				});

			if(this.FormGroups != null)
				this.FormGroups.RemoveAll(entity =>
				{
					return entity.TemplateServerID == templateServerID;
				});

			if(this.FormGroupMeasures != null)
				this.FormGroupMeasures.RemoveAll(entity =>
				{
					return entity.TemplateServerID == templateServerID;
				});

			if(this.FormProperties != null)
				this.FormProperties.RemoveAll(entity =>
				{
					return entity.TemplateServerID == templateServerID;
				});

			if(this.ReportFolders != null)
				this.ReportFolders.RemoveAll(entity =>
				{
					return entity.TemplateServerID == templateServerID;
				});

			if(this.Reports != null)
				this.Reports.RemoveAll(entity =>
				{
					return entity.TemplateServerID == templateServerID;
				});

			if(this.ReportGroups != null)
				this.ReportGroups.RemoveAll(entity =>
				{
					return entity.TemplateServerID == templateServerID;
				});

			if(this.ReportGroupProperties != null)
				this.ReportGroupProperties.RemoveAll(entity =>
				{
					return entity.TemplateServerID == templateServerID;
				});

			if(this.ReportGroupMeasures != null)
				this.ReportGroupMeasures.RemoveAll(entity =>
				{
					return entity.TemplateServerID == templateServerID;
				});

			if(this.ReportGroupMeasureProperties != null)
				this.ReportGroupMeasureProperties.RemoveAll(entity =>
				{
					return entity.TemplateServerID == templateServerID;
				});

			// Here ReportProperties comes after the group lists, unlike in the declarations and in
			// Add. The outcome is the same either way.
			if(this.ReportProperties != null)
				this.ReportProperties.RemoveAll(entity =>
				{
					return entity.TemplateServerID == templateServerID;
				});

			// The chart lists lose only their own matching rows. A list emptied this way stays an
			// empty List instance, not null.
			if(this.Charts != null)
				this.Charts.RemoveAll(entity =>
				{
					return entity.TemplateServerID == templateServerID;
				});

			if(this.ChartProperties != null)
				this.ChartProperties.RemoveAll(entity =>
				{
					return entity.TemplateServerID == templateServerID;
				});

			if(this.ChartComponents != null)
				this.ChartComponents.RemoveAll(entity =>
				{
					return entity.TemplateServerID == templateServerID;
				});

			if(this.ChartComponentProperties != null)
				this.ChartComponentProperties.RemoveAll(entity =>
				{
					return entity.TemplateServerID == templateServerID;
				});

			if(this.ChartItems != null)
				this.ChartItems.RemoveAll(entity =>
				{
					return entity.TemplateServerID == templateServerID;
				});

			if(this.ChartItemProperties != null)
				this.ChartItemProperties.RemoveAll(entity =>
				{
					return entity.TemplateServerID == templateServerID;
				});
		}

		/// <summary>
		/// Stamps templateServerID onto every entity of every list in newTemplateServerEntities and
		/// appends those same objects to the matching list here. For example, a TemplateFolder with
		/// TemplateServerID 7 added with ID 3 then reads 3 both here and in the source. Existing
		/// entries are not checked, so adding the same source twice appends each object twice. The
		/// lists of both objects must be non-null. Passing this object as the source throws
		/// InvalidOperationException as soon as a non-empty list is enumerated while being added
		/// to.
		/// </summary>
		public void Add(TemplateServerEntities newTemplateServerEntities, int templateServerID)
		{
			// The assignment changes the caller's entity, not a copy. The source object therefore
			// ends up holding entities stamped with the new ID.
			foreach(TemplateFolder templateFolder in newTemplateServerEntities.TemplateFolders)
			{
				templateFolder.TemplateServerID = templateServerID;
				this.TemplateFolders.Add(templateFolder);
			}

			foreach(TemplateMetricFolder templateMetricFolder in newTemplateServerEntities.TemplateMetricFolders)
			{
				templateMetricFolder.TemplateServerID = templateServerID;
				this.TemplateMetricFolders.Add(templateMetricFolder);
			}

			foreach(TemplateMetric templateMetric in newTemplateServerEntities.TemplateMetrics)
			{
				templateMetric.TemplateServerID = templateServerID;
				this.TemplateMetrics.Add(templateMetric);
			}

			// Nothing is rolled back. If a later list is null and throws, the lists before it have
			// already been stamped and appended.
			foreach(TemplateMeasure templateMeasure in newTemplateServerEntities.TemplateMeasures)
			{
				templateMeasure.TemplateServerID = templateServerID;
				this.TemplateMeasures.Add(templateMeasure);
			}

			// The manual, aggregation and calculation entities are stamped one list at a time. An
			// empty source list adds nothing.
			foreach (TemplateMeasureManual templateMeasureManual in newTemplateServerEntities.TemplateMeasureManuals)
			{
				templateMeasureManual.TemplateServerID = templateServerID;
				this.TemplateMeasureManuals.Add(templateMeasureManual);
			}

			foreach (TemplateMeasureAggregation templateMeasureAggregation in newTemplateServerEntities.TemplateMeasureAggregations)
			{
				templateMeasureAggregation.TemplateServerID = templateServerID;
				this.TemplateMeasureAggregations.Add(templateMeasureAggregation);
			}

			foreach (TemplateMeasureCalculation templateMeasureCalculation in newTemplateServerEntities.TemplateMeasureCalculations)
			{
				templateMeasureCalculation.TemplateServerID = templateServerID;
				this.TemplateMeasureCalculations.Add(templateMeasureCalculation);
			}
			
			foreach (TemplateMeasureCalculationDependancy templateMeasureCalculationDependancy in newTemplateServerEntities.TemplateMeasureCalculationDependancies)
			{
				templateMeasureCalculationDependancy.TemplateServerID = templateServerID;
				this.TemplateMeasureCalculationDependancies.Add(templateMeasureCalculationDependancy);
			}

			foreach (TemplateMeasureProperty templateMeasureProperty in newTemplateServerEntities.TemplateMeasureProperties)
			{
				templateMeasureProperty.TemplateServerID = templateServerID;
				this.TemplateMeasureProperties.Add(templateMeasureProperty);
			}

			foreach (TemplateMeasureModelAttribute templateMeasureModelAttribute in newTemplateServerEntities.TemplateMeasureModelAttributes)
			{
				templateMeasureModelAttribute.TemplateServerID = templateServerID;
				this.TemplateMeasureModelAttributes.Add(templateMeasureModelAttribute);
			}

			// Limits get the same server ID as the template measures, so a later RemoveAll with
			// that ID removes them together.
			foreach (Limit limit in newTemplateServerEntities.Limits)
			{
				limit.TemplateServerID = templateServerID;
				this.Limits.Add(limit);
			}

			foreach(TemplateMeasureLimit templateMeasureLimit in newTemplateServerEntities.TemplateMeasureLimits)
			{
				templateMeasureLimit.TemplateServerID = templateServerID;
				this.TemplateMeasureLimits.Add(templateMeasureLimit);
			}

			foreach(TemplateMeasureLimitInstance templateMeasureLimitInstance in newTemplateServerEntities.TemplateMeasureLimitInstances)
			{
				templateMeasureLimitInstance.TemplateServerID = templateServerID;
				this.TemplateMeasureLimitInstances.Add(templateMeasureLimitInstance);
			}

			foreach(TemplateMeasureLimitProperty templateMeasureLimitProperty in newTemplateServerEntities.TemplateMeasureLimitProperties)
			{
				templateMeasureLimitProperty.TemplateServerID = templateServerID;
				this.TemplateMeasureLimitProperties.Add(templateMeasureLimitProperty);
			}
			
			foreach(TemplateMeasureLimitValue templateMeasureLimitValue in newTemplateServerEntities.TemplateMeasureLimitValues)
			{
				templateMeasureLimitValue.TemplateServerID = templateServerID;
				this.TemplateMeasureLimitValues.Add(templateMeasureLimitValue);
			}

			foreach (TemplateMeasureLimitValueProperty templateMeasureLimitValueProperty in newTemplateServerEntities.TemplateMeasureLimitValueProperties)
			{
				templateMeasureLimitValueProperty.TemplateServerID = templateServerID;
				this.TemplateMeasureLimitValueProperties.Add(templateMeasureLimitValueProperty);
			}

			// Functions are appended after any existing entries, keeping their source order.
			foreach (Function function in newTemplateServerEntities.Functions)
			{
				function.TemplateServerID = templateServerID;
				this.Functions.Add(function);
			}

			// Only TemplateServerID is changed. Every other field on these entities, including any
			// keys they hold, is appended as it came in.
			foreach (FormFolder formFolder in newTemplateServerEntities.FormFolders)
			{
				formFolder.TemplateServerID = templateServerID;
				this.FormFolders.Add(formFolder);
			}

			foreach (Form form in newTemplateServerEntities.Forms)
			{
				form.TemplateServerID = templateServerID;
				this.Forms.Add(form);
			}

			foreach (FormGroup formGroup in newTemplateServerEntities.FormGroups)
			{
				formGroup.TemplateServerID = templateServerID;
				this.FormGroups.Add(formGroup);
			}

			foreach (FormGroupMeasure formGroupMeasure in newTemplateServerEntities.FormGroupMeasures)
			{
				formGroupMeasure.TemplateServerID = templateServerID;
				this.FormGroupMeasures.Add(formGroupMeasure);
			}

			foreach (FormProperty formProperty in newTemplateServerEntities.FormProperties)
			{
				formProperty.TemplateServerID = templateServerID;
				this.FormProperties.Add(formProperty);
			}

			// Report entities are appended after any existing report entries, in the order the
			// source list holds them.
			foreach (ReportFolder reportFolder in newTemplateServerEntities.ReportFolders)
			{
				reportFolder.TemplateServerID = templateServerID;
				this.ReportFolders.Add(reportFolder);
			}

			foreach (Report report in newTemplateServerEntities.Reports)
			{
				report.TemplateServerID = templateServerID;
				this.Reports.Add(report);
			}

			foreach (ReportProperty reportProperty in newTemplateServerEntities.ReportProperties)
			{
				reportProperty.TemplateServerID = templateServerID;
				this.ReportProperties.Add(reportProperty);
			}

			foreach (ReportGroup reportGroup in newTemplateServerEntities.ReportGroups)
			{
				reportGroup.TemplateServerID = templateServerID;
				this.ReportGroups.Add(reportGroup);
			}

			foreach (ReportGroupProperty reportGroupProperty in newTemplateServerEntities.ReportGroupProperties)
			{
				reportGroupProperty.TemplateServerID = templateServerID;
				this.ReportGroupProperties.Add(reportGroupProperty);
			}

			foreach (ReportGroupMeasure reportGroupMeasure in newTemplateServerEntities.ReportGroupMeasures)
			{
				reportGroupMeasure.TemplateServerID = templateServerID;
				this.ReportGroupMeasures.Add(reportGroupMeasure);
			}

			foreach (ReportGroupMeasureProperty reportGroupMeasureProperty in newTemplateServerEntities.ReportGroupMeasureProperties)
			{
				reportGroupMeasureProperty.TemplateServerID = templateServerID;
				this.ReportGroupMeasureProperties.Add(reportGroupMeasureProperty);
			}

			// Chart entries from the source follow the existing ones, in the source list's order.
			foreach (Chart chartFactory in newTemplateServerEntities.Charts)
			{
				chartFactory.TemplateServerID = templateServerID;
				this.Charts.Add(chartFactory);
			}

			foreach (ChartProperty chartFactoryProperty in newTemplateServerEntities.ChartProperties)
			{
				chartFactoryProperty.TemplateServerID = templateServerID;
				this.ChartProperties.Add(chartFactoryProperty);
			}

			foreach (ChartComponent chartComponent in newTemplateServerEntities.ChartComponents)
			{
				chartComponent.TemplateServerID = templateServerID;
				this.ChartComponents.Add(chartComponent);
			}

			foreach (ChartComponentProperty chartComponentProperty in newTemplateServerEntities.ChartComponentProperties)
			{
				chartComponentProperty.TemplateServerID = templateServerID;
				this.ChartComponentProperties.Add(chartComponentProperty);
			}

			foreach (ChartItem chartFactoryItem in newTemplateServerEntities.ChartItems)
			{
				chartFactoryItem.TemplateServerID = templateServerID;
				this.ChartItems.Add(chartFactoryItem);
			}

			// After this loop every list of the source has been stamped. The source still
			// references the same objects, so a later edit through either container shows in both.
			foreach (ChartItemProperty chartFactoryItemProperty in newTemplateServerEntities.ChartItemProperties)
			{
				chartFactoryItemProperty.TemplateServerID = templateServerID;
				this.ChartItemProperties.Add(chartFactoryItemProperty);
			}

		}
	}
}

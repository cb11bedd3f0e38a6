/*
 * Rewrites a query template by turning bracketed placeholders such as [MeasureName] or
 * [ModelAttribute("...")] into named parameters, and collects the value each parameter should
 * carry. Every method takes the same path. A regular expression finds the placeholders, and a
 * match evaluator looks each one up against the supplied objects. The evaluator records the value
 * in a dictionary it closes over and returns the parameter name to put into the text. Each method
 * returns the rewritten text with that dictionary, which is complete only once Regex.Replace has
 * finished. Unrecognized placeholders stay exactly as written, quotes included, and add no
 * parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Flow.Plugin.Consumer.Enums;

namespace Flow.Plugin.Consumer.Common
{
    /// <summary>
    /// Holds no fields; each call builds its own dictionary, so nothing carries over from one call
    /// to the next.
    /// </summary>
    public class PlaceholderReplacement
    {
        public static (string, Dictionary<string, object>) CreateMeasureDetails(string originalQuery, Measure measure)
        {

            // Filled as a side effect of the evaluator below. Keys are the parameter names written
            // into the text, so a placeholder that appears twice writes the same key twice through
            // the indexer instead of throwing as Add would.
            var parameterValues = new Dictionary<string, object>();

            // The first alternative needs single quotes around the wrapper and allows no spaces
            // inside it, so an unquoted [ModelAttribute("X")] is not taken by it. The second
            // alternative cannot take it either, because the parentheses break \w+. The second
            // alternative swallows optional quotes around [Name], which is why a quoted
            // placeholder turns into a bare parameter name.
            string pattern = @"'\[(?<outer>EventAttribute|ModelAttribute)\(""(?<inner>.*?)""\)\]'|'?\[\s*(?<property>\w+)\s*\]'?";
            
            // Resolves [ModelAttribute("...")] references inside an EventAttribute wrapper by
            // pasting the attribute's escaped value straight into the text rather than creating a
            // parameter. This pattern runs without IgnoreCase, so only the exact spelling
            // ModelAttribute is resolved here.
            string ReplaceInnerAttribute(string text)
            {
                string innerPattern = @"\[ModelAttribute\(""(?<modelAttribute>.*?)""\)\]";
                return Regex.Replace(text, innerPattern, m =>
                {
                    string modelAttributeName = m.Groups["modelAttribute"].Value;
                    if (measure.ModelAttributes.TryGetValue(modelAttributeName, out var modelAttributeValue))
                    {
                        return modelAttributeValue?.Escape() ?? "";
                    }
                    // A missing attribute, like a null value above, collapses to an empty string
                    // in the text.
                    return "";
                });
            }

            // The lazy inner group stops at the first ")]' sequence. For
            // '[EventAttribute("[ModelAttribute("UOM")] Limit")]', the inner text is therefore
            // [ModelAttribute("UOM")] Limit, because the ")] after UOM is followed by a space, not
            // a quote.
            string result = Regex.Replace(originalQuery, pattern, match =>
            {
                // Handle nested [EventAttribute("...")] or [ModelAttribute("...")]
                if (match.Groups["outer"].Success)
                {
                    string outerAttr = match.Groups["outer"].Value; // EventAttribute or ModelAttribute
                    string innerContent = match.Groups["inner"].Value; // Contains the inner attribute string e.g. [ModelAttribute("UOM")]

                    if (outerAttr == "EventAttribute")
                    {
                        // Replace inner [ModelAttribute("...")] with resolved value first
                        string replacedInner = ReplaceInnerAttribute(innerContent);
                        // The wrapper is rebuilt without its surrounding quotes and kept as
                        // literal text; only its inner reference is resolved. If UOM resolves to
                        // kg, the example above becomes [EventAttribute("kg Limit")], a form that
                        // the EventAttribute alternative in CreateEventBasedMeasureValue's pattern
                        // matches.
                        return $@"[EventAttribute(""{replacedInner}"")]";
                    }
                    else if (outerAttr == "ModelAttribute")
                    {
                        // Replace model attribute with parameter placeholder
                        var modelAttributeName = innerContent;
                        // Lower-cases the name and turns spaces into underscores, so "Max Temp"
                        // gives @FlowParameter_ModelAttribute_max_temp. Names that differ only in
                        // case, or in a space versus an underscore, share one parameter, and the
                        // later match's value wins.
                        var paramName = "@FlowParameter_ModelAttribute_" + modelAttributeName.ToLower().Replace(" ", "_");
                        // The lookup uses the name exactly as written between the quotes, not the
                        // normalized form used for the parameter.
                        if (measure.ModelAttributes.TryGetValue(modelAttributeName, out string? value))
                        {
                            parameterValues[paramName] = value?.Escape() ?? "";
                        }
                        else
                        {
                            // An unknown attribute still yields a parameter, bound to an empty
                            // string, so the returned text names no parameter that is missing from
                            // the dictionary.
                            parameterValues[paramName] = "";
                        }
                        return paramName;
                    }
                }
                // Handle simple properties [PropertyName]
                else if (match.Groups["property"].Success)
                {
                    // The lower-cased name is both the switch key and the parameter suffix, so
                    // [MeasureName], [measurename] and '[ MEASURENAME ]' all map to
                    // @FlowParameter_measurename.
                    string property = match.Groups["property"].Value?.ToLower();
                    var paramName = $"@FlowParameter_{property}";

                    switch (property)
                    {
                        case "measuredescription":
                            // Text fields go through Escape and fall back to an empty string when
                            // null, so these parameters never hold null.
                            parameterValues[paramName] = measure.Description?.Escape() ?? "";
                            break;
                        case "measureintervaltype":
                            parameterValues[paramName] = measure.IntervalType?.Escape() ?? "";
                            break;
                        case "measureparent":
                            parameterValues[paramName] = measure.Parent?.Escape() ?? "";
                            break;
                        case "measureid":
                            // MeasureID is stored as it is, with neither Escape nor a null
                            // fallback, unlike the text fields around it.
                            parameterValues[paramName] = measure.MeasureID;
                            break;
                        case "measurename":
                            parameterValues[paramName] = measure.Name?.Escape() ?? "";
                            break;
                        case "hierarchicalname":
                            parameterValues[paramName] = measure.HierarchicalName?.Escape() ?? "";
                            break;
                        case "measureuom":
                            parameterValues[paramName] = measure.UOM?.Escape() ?? "";
                            break;
                        case "timescheme":
                            parameterValues[paramName] = measure.TimeScheme?.Escape() ?? "";
                            break;
                        default:
                            // An unrecognized name returns the whole match, quotes and brackets
                            // included, and adds no parameter; the name computed above is simply
                            // dropped.
                            return match.Value; // Return original if property not recognized
                    }

                    return paramName;
                }

                // Reached when the outer group matched but its text is neither exact name compared
                // above. Because the pattern runs with IgnoreCase, a wrapper spelled
                // eventattribute matches here and is returned unchanged.
                return match.Value; // Return original if no match
            }, RegexOptions.IgnoreCase);

            // The text and the dictionary belong together: every parameter name written into the
            // text has its value only in this dictionary.
            return (result, parameterValues);
        }


        /// <summary>
        /// Rewrites placeholders for a time-based measure value and its time period.
        /// DateTimePrecision picks the format for every date field: NanoSecond uses
        /// ToFullDateTimeString, and any other value uses ToMilliSecondDateTimeString. Fields
        /// without a Utc suffix go through ToLocalTime first, while the Utc variants format the
        /// stored value as it is.
        /// </summary>
        public static (string, Dictionary<string, object>) CreateTimeBasedMeasureValue(string originalQuery, MeasureValue measureValue, TimePeriod timePeriod, DateTimePrecision DateTimePrecision)
        {
            var parameterValues = new Dictionary<string, object>();

            // Optional quotes on either side are consumed with the brackets, so '[PeriodStart]'
            // becomes a bare parameter name. Spaces inside the brackets are tolerated, but the
            // name must be word characters only, so [Period Start] is not matched at all.
            string pattern = @"'?\[\s*(?<property>\w+)\s*\]'?";
            string result = Regex.Replace(originalQuery, pattern, match =>
            {
                var propertyGroup = match.Groups["property"];
                if (propertyGroup.Success)
                {
                    var property = propertyGroup.Value?.ToLower();
                    var paramName = $"@FlowParameter_{property}";

                    switch (property)
                    {
                        case "measurevalue":
                            // Stored as the raw value rather than as text; stringvalue below gives
                            // the same number as invariant text.
                            parameterValues[paramName] = measureValue.Value;
                            break;
                        case "stringvalue":
                            // InvariantCulture keeps the decimal point fixed, so 1234.5 becomes
                            // "1234.5" even under a culture that writes "1234,5". A null value
                            // becomes the literal text NULL, not a database null.
                            parameterValues[paramName] = measureValue.Value?.ToString(System.Globalization.CultureInfo.InvariantCulture) ?? "NULL";
                            break;
                        case "measurevaluedatetime":
                            // For a value at 10:00 UTC on a machine two hours ahead, this local
                            // variant formats 12:00, while measurevaluedatetimeutc formats the
                            // stored 10:00.
                            parameterValues[paramName] = DateTimePrecision == DateTimePrecision.NanoSecond ? measureValue.DateTime.ToLocalTime().ToFullDateTimeString() : measureValue.DateTime.ToLocalTime().ToMilliSecondDateTimeString();
                            break;
                        case "measurevaluedatetimeutc":
                            parameterValues[paramName] = DateTimePrecision == DateTimePrecision.NanoSecond ? measureValue.DateTime.ToFullDateTimeString() : measureValue.DateTime.ToMilliSecondDateTimeString();
                            break;
                        case "attributevalue":
                            parameterValues[paramName] = measureValue.AttributeValue?.Escape() ?? "";
                            break;
                        case "attribute":
                            // A reverse lookup that scans the EventAttributes pairs for the first
                            // whose value equals AttributeValue and takes its key. When none
                            // matches, FirstOrDefault yields a default pair whose key is null, and
                            // the parameter becomes an empty string. If several attributes share
                            // the value, enumeration order decides which key is used.
                            parameterValues[paramName] = measureValue.EventAttributes.FirstOrDefault(x => x.Value == measureValue.AttributeValue).Key?.Escape() ?? "";
                            break;
                        case "periodend":
                            parameterValues[paramName] = DateTimePrecision == DateTimePrecision.NanoSecond ? timePeriod.PeriodEnd.ToLocalTime().ToFullDateTimeString() : timePeriod.PeriodEnd.ToLocalTime().ToMilliSecondDateTimeString();
                            break;
                        case "periodstart":
                            parameterValues[paramName] = DateTimePrecision == DateTimePrecision.NanoSecond ? timePeriod.PeriodStart.ToLocalTime().ToFullDateTimeString() : timePeriod.PeriodStart.ToLocalTime().ToMilliSecondDateTimeString();
                            break;
                        case "periodendutc":
                            parameterValues[paramName] = DateTimePrecision == DateTimePrecision.NanoSecond ? timePeriod.PeriodEnd.ToFullDateTimeString() : timePeriod.PeriodEnd.ToMilliSecondDateTimeString();
                            break;
                        case "periodstartutc":
                            parameterValues[paramName] = DateTimePrecision == DateTimePrecision.NanoSecond ? timePeriod.PeriodStart.ToFullDateTimeString() : timePeriod.PeriodStart.ToMilliSecondDateTimeString();
                            break;
                        case "quality":
                            parameterValues[paramName] = measureValue.Quality;
                            break;
                        case "duration":
                            parameterValues[paramName] = measureValue.Duration;
                            break;
                        case "preferred":
                            // Lower-cases the text form of Preferred, so True is stored as true.
                            parameterValues[paramName] = measureValue.Preferred.ToString().ToLower();
                            break;
                        case "usernameid":
                            parameterValues[paramName] = measureValue.UsernameID;
                            break;
                        case "version":
                            parameterValues[paramName] = measureValue.Version;
                            break;
                        case "timeperiodid":
                            // Only timeperiodid comes from the period; the other ids in this
                            // switch come from the measure value.
                            parameterValues[paramName] = timePeriod.TimePeriodID;
                            break;
                        case "measurevalueid":
                            parameterValues[paramName] = measureValue.MeasureValueID;
                            break;
                        default:
                            return match.Value; // Return original if property not found
                    }

                    return paramName;
                }

                return match.Value; // Return original if no match found
            }, RegexOptions.IgnoreCase);

            return (result, parameterValues);
        }

        /// <summary>
        /// Rewrites placeholders for a comment on a time-based measure value. This method takes no
        /// precision argument, so its dates always use millisecond formatting. The usernames list
        /// is consulted only for [MeasureCommentUsername].
        /// </summary>
        public static (string, Dictionary<string, object>) CreateTimeBasedMeasureValueComment(string originalQuery, MeasureValueComment measureValueComment, List<Username> usernames)
        {
            var parameterValues = new Dictionary<string, object>();

            string pattern = @"'?\[\s*(?<property>\w+)\s*\]'?";
            string result = Regex.Replace(originalQuery, pattern, match =>
            {
                var propertyGroup = match.Groups["property"];
                if (propertyGroup.Success)
                {
                    var property = propertyGroup.Value?.ToLower();
                    var paramName = $"@FlowParameter_{property}";

                    switch (property)
                    {
                        case "measurecomment":
                            // No empty-string fallback here: a null comment is stored as a null
                            // dictionary value.
                            parameterValues[paramName] = measureValueComment.Comment?.Escape();
                            break;
                        case "measurecommentdatetime":
                            parameterValues[paramName] = measureValueComment.DateTime.ToLocalTime().ToMilliSecondDateTimeString();
                            break;
                        case "measurecommentdatetimeutc":
                            parameterValues[paramName] = measureValueComment.DateTime.ToMilliSecondDateTimeString();
                            break;
                        case "measurecommentmeasurevaluecommentid":
                            parameterValues[paramName] = measureValueComment.MeasureValueCommentId;
                            break;
                        case "measurecommentmeasurevalueid":
                            parameterValues[paramName] = measureValueComment.MeasureValueId;
                            break;
                        case "measurecommentmeasuretimeperiodid":
                            parameterValues[paramName] = measureValueComment.MeasureTimePeriodId;
                            break;
                        case "measurecommentusernameid":
                            parameterValues[paramName] = measureValueComment.usernameID;
                            break;
                        case "measurecommentusername":
                            // Finds the user by id in the supplied list; a missing user or a null
                            // name both give an empty string. FirstOrDefault throws on a null
                            // list, so usernames must be non-null when this placeholder appears.
                            var username = usernames.FirstOrDefault(e => e.UsernameID == measureValueComment.usernameID);
                            parameterValues[paramName] = username?.Name?.Escape() ?? "";
                            break;
                        default:
                            return match.Value;
                    }
                    return paramName;
                }
                return match.Value;
            }, RegexOptions.IgnoreCase);
            return (result, parameterValues);
        }

        /// <summary>
        /// Rewrites placeholders for a value measured over an event period. EventAttribute
        /// references become parameters bound to the value's matching event attribute, or to an
        /// empty string when it is absent. An open period, whose PeriodEnd has no value, binds
        /// periodend and periodendutc to DBNull.Value instead of text.
        /// </summary>
        public static (string, Dictionary<string, object>) CreateEventBasedMeasureValue(string originalQuery, MeasureEventPeriodValue measureValue, EventPeriod eventPeriod, DateTimePrecision DateTimePrecision)
        {
            var parameterValues = new Dictionary<string, object>();
            
            // Updated pattern to match both EventAttribute and regular properties
            string pattern = @"'?\[\s*EventAttribute\s*\(\s*""(?<eventAttribute>.*?)""\s*\)\s*\]'?|'?\[\s*(?<property>\w+)\s*\]'?";
            // Unlike CreateMeasureDetails, quotes are optional and spaces are allowed around the
            // brackets, parentheses and key. Both '[EventAttribute("Batch")]' and [ EventAttribute
            // ( "Batch" ) ] therefore match, with Batch as the key.
            string result = Regex.Replace(originalQuery, pattern, match =>
            {
                // Handle EventAttribute case
                if (match.Groups["eventAttribute"].Success)
                {
                    string eventAttributeKey = match.Groups["eventAttribute"].Value;
                    // Same naming rule as for model attributes: "Batch No" gives
                    // @FlowParameter_EventAttribute_batch_no. The lookup below uses the key
                    // exactly as written, so keys differing only in case share one parameter.
                    var paramName = $"@FlowParameter_EventAttribute_{eventAttributeKey.ToLower().Replace(" ", "_")}";
                    
                    if (measureValue.EventAttributes.TryGetValue(eventAttributeKey, out string? eventAttributeValue))
                    {
                        parameterValues[paramName] = eventAttributeValue?.Escape() ?? "";
                    }
                    else
                    {
                        parameterValues[paramName] = "";
                    }
                    
                    return paramName;
                }
                // Handle regular property case
                else if (match.Groups["property"].Success)
                {
                    string property = match.Groups["property"].Value.ToLower();
                    var paramName = $"@FlowParameter_{property}";

                    switch (property)
                    {
                        case "measureeventperiodvalue":
                            // Stored raw; stringvalue gives the invariant-culture text, or NULL
                            // when the value is missing.
                            parameterValues[paramName] = measureValue.Value;
                            break;
                        case "stringvalue":
                            parameterValues[paramName] = measureValue.Value?.ToString(System.Globalization.CultureInfo.InvariantCulture) ?? "NULL";
                            break;
                        case "measureeventperiodvaluedatetime":
                            parameterValues[paramName] = DateTimePrecision == DateTimePrecision.NanoSecond ? measureValue.DateTime.ToLocalTime().ToFullDateTimeString() : measureValue.DateTime.ToLocalTime().ToMilliSecondDateTimeString();
                            break;
                        case "measureeventperiodvaluedatetimeutc":
                            parameterValues[paramName] = DateTimePrecision == DateTimePrecision.NanoSecond ? measureValue.DateTime.ToFullDateTimeString() : measureValue.DateTime.ToMilliSecondDateTimeString();
                            break;
                        case "periodend":
                            // DBNull.Value is the ADO.NET null marker; it is used for a period
                            // with no end instead of an empty string, while periodstart always has
                            // a value.
                            parameterValues[paramName] = eventPeriod.PeriodEnd.HasValue ? (DateTimePrecision == DateTimePrecision.NanoSecond ? eventPeriod.PeriodEnd.Value.ToLocalTime().ToFullDateTimeString() : eventPeriod.PeriodEnd.Value.ToLocalTime().ToMilliSecondDateTimeString()) : DBNull.Value;
                            break;
                        case "periodstart":
                            parameterValues[paramName] = DateTimePrecision == DateTimePrecision.NanoSecond ? eventPeriod.PeriodStart.ToLocalTime().ToFullDateTimeString() : eventPeriod.PeriodStart.ToLocalTime().ToMilliSecondDateTimeString();
                            break;
                        case "periodendutc":
                            parameterValues[paramName] = eventPeriod.PeriodEnd.HasValue ? (DateTimePrecision == DateTimePrecision.NanoSecond ? eventPeriod.PeriodEnd.Value.ToFullDateTimeString() : eventPeriod.PeriodEnd.Value.ToMilliSecondDateTimeString()) : DBNull.Value;
                            break;
                        case "periodstartutc":
                            parameterValues[paramName] = DateTimePrecision == DateTimePrecision.NanoSecond ? eventPeriod.PeriodStart.ToFullDateTimeString() : eventPeriod.PeriodStart.ToMilliSecondDateTimeString();
                            break;
                        case "quality":
                            parameterValues[paramName] = measureValue.Quality;
                            break;
                        case "preferred":
                            parameterValues[paramName] = measureValue.Preferred.ToString().ToLower();
                            break;
                        case "usernameid":
                            parameterValues[paramName] = measureValue.UsernameID;
                            break;
                        case "version":
                            parameterValues[paramName] = measureValue.Version;
                            break;
                        case "preferredevent":
                            // Reads the event period's flag, whereas preferred above reads the
                            // measure value's.
                            parameterValues[paramName] = eventPeriod.Preferred.ToString().ToLower();
                            break;
                        case "eventperiodid":
                            parameterValues[paramName] = eventPeriod.EventPeriodID;
                            break;
                        case "measureeventperiodvalueid":
                            parameterValues[paramName] = measureValue.MeasureEventPeriodValueID;
                            break;
                        case "eventschemeid":
                            // Both scheme cases read through eventPeriod.EventScheme, so the
                            // period must carry its scheme whenever these placeholders appear. The
                            // name is escaped with no null fallback.
                            parameterValues[paramName] = eventPeriod.EventScheme.EventSchemeID;
                            break;
                        case "eventschemename":
                            parameterValues[paramName] = eventPeriod.EventScheme.Name.ToString().Escape();
                            break;
                        default:
                            return match.Value; // Return original if no match found
                    }

                    return paramName;
                }

                return match.Value; // Return original if no match
            }, RegexOptions.IgnoreCase);

            return (result, parameterValues);
        }

        /// <summary>
        /// Rewrites placeholders for a comment on an event period value. Dates always use
        /// millisecond formatting. The username comes straight from the comment rather than from a
        /// lookup list, and, like the comment text, it is stored as null when missing.
        /// </summary>
        public static (string, Dictionary<string, object>) CreateEventBasedMeasureValueComment(string originalQuery, MeasureEventPeriodValueComment measureValueComment)
        {
            var parameterValues = new Dictionary<string, object>();

            string pattern = @"'?\[\s*(?<property>\w+)\s*\]'?";
            string result = Regex.Replace(originalQuery, pattern, match =>
            {
                var propertyGroup = match.Groups["property"];
                if (propertyGroup.Success)
                {
                    var property = propertyGroup.Value.ToLower();
                    var paramName = $"@FlowParameter_{property}";

                    switch (property)
                    {
                        case "measurecomment":
                            // A null comment leaves a null dictionary value rather than an empty
                            // string.
                            parameterValues[paramName] = measureValueComment.Comment?.Escape();
                            break;
                        case "measurecommentdatetime":
                            parameterValues[paramName] = measureValueComment.DateTime.ToLocalTime().ToMilliSecondDateTimeString();
                            break;
                        case "measurecommentdatetimeutc":
                            parameterValues[paramName] = measureValueComment.DateTime.ToMilliSecondDateTimeString();
                            break;
                        case "measurecommentmeasurevalueid":
                            parameterValues[paramName] = measureValueComment.MeasureEventPeriodValueId;
                            break;
                        case "measurecommentmeasureeventperiodvaluecommentid":
                            parameterValues[paramName] = measureValueComment.MeasureEventPeriodValueCommentId;
                            break;
                        case "measurecommentusername":
                            parameterValues[paramName] = measureValueComment.Username?.Escape();
                            break;
                        case "measurecommentusernameid":
                            parameterValues[paramName] = measureValueComment.UsernameID;
                            break;
                        default:
                            return match.Value;
                    }
                    return paramName;
                }
                return match.Value;
            }, RegexOptions.IgnoreCase);
            return (result, parameterValues);
        }


        /// <summary>
        /// Rewrites placeholders for an event scheme's own description, id and name, plus
        /// ModelAttribute references that become parameters named from the attribute. Unlike
        /// CreateMeasureDetails, the ModelAttribute form here may be unquoted and may contain
        /// spaces, and EventAttribute wrappers get no special handling.
        /// </summary>
        public static (string, Dictionary<string, object>) CreateEventSchemeDetails(string originalQuery, EventScheme eventScheme)
        {
            var parameterValues = new Dictionary<string, object>();
            
            // Updated pattern to match both ModelAttribute and regular properties
            string pattern = @"'?\[\s*ModelAttribute\s*\(\s*""(?<modelAttribute>.*?)""\s*\)\s*\]'?|'?\[\s*(?<property>\w+)\s*\]'?";
            string result = Regex.Replace(originalQuery, pattern, match =>
            {
                // Handle ModelAttribute case
                if (match.Groups["modelAttribute"].Success)
                {
                    string modelAttributeKey = match.Groups["modelAttribute"].Value;
                    // "Line Speed" gives @FlowParameter_ModelAttribute_line_speed; the dictionary
                    // lookup below still uses "Line Speed" as written.
                    var paramName = $"@FlowParameter_ModelAttribute_{modelAttributeKey.ToLower().Replace(" ", "_")}";
                    
                    if (eventScheme.ModelAttributes.TryGetValue(modelAttributeKey, out string? modelAttributeValue))
                    {
                        parameterValues[paramName] = modelAttributeValue?.Escape() ?? "";
                    }
                    else
                    {
                        // An unknown attribute still gets a parameter, bound to an empty string,
                        // so the text never names an unbound parameter.
                        parameterValues[paramName] = "";
                    }
                    
                    return paramName;
                }
                // Handle regular property case
                else if (match.Groups["property"].Success)
                {
                    string property = match.Groups["property"].Value.ToLower();
                    var paramName = $"@FlowParameter_{property}";

                    switch (property)
                    {
                        case "eventschemedescription":
                            parameterValues[paramName] = eventScheme.Description?.Escape() ?? "";
                            break;
                        case "eventschemeid":
                            parameterValues[paramName] = eventScheme.EventSchemeID;
                            break;
                        case "eventschemename":
                            parameterValues[paramName] = eventScheme.Name?.Escape() ?? "";
                            break;
                        default:
                            return match.Value; // Return original if no match found
                    }

                    return paramName;
                }

                return match.Value; // Return original if no match
            }, RegexOptions.IgnoreCase);

            return (result, parameterValues);
        }

        /// <summary>
        /// Rewrites placeholders for an event period alone. The open-end rule matches
        /// CreateEventBasedMeasureValue: without PeriodEnd, periodend and periodendutc bind to
        /// DBNull.Value. Here preferred and preferredevent both read the period's own Preferred
        /// flag.
        /// </summary>
        public static (string, Dictionary<string, object>) CreateEventSchemeValue(string originalQuery, EventPeriod eventPeriod, DateTimePrecision DateTimePrecision)
        {
            var parameterValues = new Dictionary<string, object>();

            string pattern = @"'?\[\s*(?<property>\w+)\s*\]'?";
            string result = Regex.Replace(originalQuery, pattern, match =>
            {
                var propertyGroup = match.Groups["property"];
                if (propertyGroup.Success)
                {
                    var property = propertyGroup.Value.ToLower();
                    var paramName = $"@FlowParameter_{property}";

                    switch (property)
                    {
                        case "periodend":
                            parameterValues[paramName] = eventPeriod.PeriodEnd.HasValue ? (DateTimePrecision == DateTimePrecision.NanoSecond ? eventPeriod.PeriodEnd.Value.ToLocalTime().ToFullDateTimeString() : eventPeriod.PeriodEnd.Value.ToLocalTime().ToMilliSecondDateTimeString()) : DBNull.Value;
                            break;
                        case "periodstart":
                            parameterValues[paramName] = DateTimePrecision == DateTimePrecision.NanoSecond ? eventPeriod.PeriodStart.ToLocalTime().ToFullDateTimeString() : eventPeriod.PeriodStart.ToLocalTime().ToMilliSecondDateTimeString();
                            break;
                        case "periodendutc":
                            parameterValues[paramName] = eventPeriod.PeriodEnd.HasValue ? (DateTimePrecision == DateTimePrecision.NanoSecond ? eventPeriod.PeriodEnd.Value.ToFullDateTimeString() : eventPeriod.PeriodEnd.Value.ToMilliSecondDateTimeString()) : DBNull.Value;
                            break;
                        case "periodstartutc":
                            parameterValues[paramName] = DateTimePrecision == DateTimePrecision.NanoSecond ? eventPeriod.PeriodStart.ToFullDateTimeString() : eventPeriod.PeriodStart.ToMilliSecondDateTimeString();
                            break;
                        case "periodstartquality":
                            // Quality values are passed through unconverted, unlike the date
                            // fields, which become formatted strings.
                            parameterValues[paramName] = eventPeriod.PeriodStartQuality;
                            break;
                        case "periodendquality":
                            parameterValues[paramName] = eventPeriod.PeriodEndQuality;
                            break;
                        case "preferred":
                            parameterValues[paramName] = eventPeriod.Preferred.ToString().ToLower();
                            break;
                        case "usernameid":
                            parameterValues[paramName] = eventPeriod.UsernameID;
                            break;
                        case "preferredevent":
                            parameterValues[paramName] = eventPeriod.Preferred.ToString().ToLower();
                            break;
                        case "eventperiodid":
                            parameterValues[paramName] = eventPeriod.EventPeriodID;
                            break;
                        default:
                            return match.Value; // Return original if property not found
                    }

                    return paramName;
                }

                return match.Value; // Return original if no match found
            }, RegexOptions.IgnoreCase);

            return (result, parameterValues);
        }

        /// <summary>
        /// Overload for an attribute value recorded on an event period. Attribute fields use plain
        /// names such as datetime and version, and period fields carry an eventperiod prefix. Here
        /// preferred reads the attribute value's flag, while preferredevent reads the period's.
        /// </summary>
        public static (string, Dictionary<string, object>) CreateEventSchemeValue(string originalQuery, EventPeriod eventPeriod, EventAttributeValue eventAttributeValue, DateTimePrecision DateTimePrecision)
        {
            var parameterValues = new Dictionary<string, object>();

            string pattern = @"'?\[\s*(?<property>\w+)\s*\]'?";
            string result = Regex.Replace(originalQuery, pattern, match =>
            {
                var propertyGroup = match.Groups["property"];
                if (propertyGroup.Success)
                {
                    var property = propertyGroup.Value.ToLower();
                    var paramName = $"@FlowParameter_{property}";

                    switch (property)
                    {
                        case "eventattributevalueid":
                            parameterValues[paramName] = eventAttributeValue.EventAttributeValueID;
                            break;
                        case "preferred":
                            parameterValues[paramName] = eventAttributeValue.Preferred.ToString().ToLower();
                            break;
                        case "usernameid":
                            parameterValues[paramName] = eventAttributeValue.UsernameID;
                            break;
                        case "eventperiodid":
                            parameterValues[paramName] = eventPeriod.EventPeriodID;
                            break;
                        case "eventattributename":
                            // Attribute is escaped with no null fallback.
                            parameterValues[paramName] = eventAttributeValue.Attribute.Escape();
                            break;
                        case "eventattributevalue":
                            // A null Value leaves a null dictionary entry; otherwise its text form
                            // is escaped.
                            parameterValues[paramName] = eventAttributeValue.Value?.ToString().Escape() ?? null;
                            break;
                        case "datetime":
                            parameterValues[paramName] = DateTimePrecision == DateTimePrecision.NanoSecond ? eventAttributeValue.DateTime.ToLocalTime().ToFullDateTimeString() : eventAttributeValue.DateTime.ToLocalTime().ToMilliSecondDateTimeString();
                            break;
                        case "datetimeutc":
                            parameterValues[paramName] = DateTimePrecision == DateTimePrecision.NanoSecond ? eventAttributeValue.DateTime.ToFullDateTimeString() : eventAttributeValue.DateTime.ToMilliSecondDateTimeString();
                            break;
                        case "preferredevent":
                            parameterValues[paramName] = eventPeriod.Preferred.ToString().ToLower();
                            break;
                        case "version":
                            parameterValues[paramName] = eventAttributeValue.Version;
                            break;
                        case "eventperiodend":
                            // Same open-end rule as elsewhere: with no PeriodEnd the parameter is
                            // DBNull.Value rather than a formatted string.
                            parameterValues[paramName] = eventPeriod.PeriodEnd.HasValue ? (DateTimePrecision == DateTimePrecision.NanoSecond ? eventPeriod.PeriodEnd.Value.ToLocalTime().ToFullDateTimeString() : eventPeriod.PeriodEnd.Value.ToLocalTime().ToMilliSecondDateTimeString()) : DBNull.Value;
                            break;
                        case "eventperiodstart":
                            parameterValues[paramName] = DateTimePrecision == DateTimePrecision.NanoSecond ? eventPeriod.PeriodStart.ToLocalTime().ToFullDateTimeString() : eventPeriod.PeriodStart.ToLocalTime().ToMilliSecondDateTimeString();
                            break;
                        case "eventperiodendutc":
                            parameterValues[paramName] = eventPeriod.PeriodEnd.HasValue ? (DateTimePrecision == DateTimePrecision.NanoSecond ? eventPeriod.PeriodEnd.Value.ToFullDateTimeString() : eventPeriod.PeriodEnd.Value.ToMilliSecondDateTimeString()) : DBNull.Value;
                            break;
                        case "eventperiodstartutc":
                            parameterValues[paramName] = DateTimePrecision == DateTimePrecision.NanoSecond ? eventPeriod.PeriodStart.ToFullDateTimeString() : eventPeriod.PeriodStart.ToMilliSecondDateTimeString();
                            break;
                        case "eventperiodstartquality":
                            parameterValues[paramName] = eventPeriod.PeriodStartQuality;
                            break;
                        case "eventperiodendquality":
                            parameterValues[paramName] = eventPeriod.PeriodEndQuality;
                            break;
                        default:
                            return match.Value; // Return original if property not found
                    }

                    return paramName;
                }

                return match.Value; // Return original if no match found
            }, RegexOptions.IgnoreCase);

            return (result, parameterValues);
        }

        /// <summary>
        /// Overload for a comment on an event period. Ids and text come from the comment, and
        /// eventperiodid comes from the period. Unlike the comment methods for measure values, this
        /// one honours DateTimePrecision for its dates.
        /// </summary>
        public static (string, Dictionary<string, object>) CreateEventSchemeValue(string originalQuery, EventPeriod eventPeriod, EventPeriodComment eventPeriodComment, List<Username> usernames, DateTimePrecision DateTimePrecision)
        {
            var parameterValues = new Dictionary<string, object>();

            string pattern = @"'?\[\s*(?<property>\w+)\s*\]'?";
            string result = Regex.Replace(originalQuery, pattern, match =>
            {
                var propertyGroup = match.Groups["property"];
                if (propertyGroup.Success)
                {
                    var property = propertyGroup.Value.ToLower();
                    var paramName = $"@FlowParameter_{property}";

                    switch (property)
                    {
                        case "eventperiodcommentid":
                            parameterValues[paramName] = eventPeriodComment.EventPeriodCommentId;
                            break;
                        case "usernameid":
                            parameterValues[paramName] = eventPeriodComment.UsernameId;
                            break;
                        case "eventperiodid":
                            parameterValues[paramName] = eventPeriod.EventPeriodID;
                            break;
                        case "comment":
                            // Comment is converted with ToString and escaped; there is no null
                            // fallback.
                            parameterValues[paramName] = eventPeriodComment.Comment.ToString().Escape();
                            break;
                        case "datetime":
                            parameterValues[paramName] = DateTimePrecision == DateTimePrecision.NanoSecond ? eventPeriodComment.DateTime.ToLocalTime().ToFullDateTimeString() : eventPeriodComment.DateTime.ToLocalTime().ToMilliSecondDateTimeString();
                            break;
                        case "datetimeutc":
                            parameterValues[paramName] = DateTimePrecision == DateTimePrecision.NanoSecond ? eventPeriodComment.DateTime.ToFullDateTimeString() : eventPeriodComment.DateTime.ToMilliSecondDateTimeString();
                            break;
                        case "username":
                            // Matches on the comment's UsernameId; a missing user or a null name
                            // gives an empty string, and usernames must be non-null when
                            // [Username] appears.
                            var username = usernames.FirstOrDefault(e => e.UsernameID == eventPeriodComment.UsernameId);
                            parameterValues[paramName] = username?.Name?.Escape() ?? "";
                            break;
                        default:
                            return match.Value;
                    }

                    return paramName;
                }

                return match.Value;
            }, RegexOptions.IgnoreCase);

            return (result, parameterValues);

        }

        /// <summary>
        /// Rewrites placeholders for a user record. A missing name, email or mobile becomes the
        /// literal text NULL, not a database null.
        /// </summary>
        public static (string, Dictionary<string, object>) CreateUser(string originalQuery, Username user)
        {
            var parameterValues = new Dictionary<string, object>();

            string pattern = @"'?\[\s*(?<property>\w+)\s*\]'?";
            string result = Regex.Replace(originalQuery, pattern, match =>
            {
                var propertyGroup = match.Groups["property"];
                if (propertyGroup.Success)
                {
                    var property = propertyGroup.Value.ToLower();
                    var paramName = $"@FlowParameter_{property}";

                    switch (property)
                    {
                        case "usernameid":
                            parameterValues[paramName] = user.UsernameID;
                            break;
                        case "name":
                            parameterValues[paramName] = user.Name?.Escape() ?? "NULL";
                            break;
                        case "email":
                            // Takes the first entry in Properties whose Name is exactly Email,
                            // compared case-sensitively. A null Properties collection, a missing
                            // entry or a null value all give NULL.
                            parameterValues[paramName] = user.Properties?.FirstOrDefault(e => e.Name == "Email")?.Value?.Escape() ?? "NULL";
                            break;
                        case "mobile":
                            parameterValues[paramName] = user.Properties?.FirstOrDefault(e => e.Name == "Mobile")?.Value?.Escape() ?? "NULL";
                            break;
                        default:
                            return match.Value;
                    }
                    return paramName;
                }

                return match.Value;
            }, RegexOptions.IgnoreCase);

            return (result, parameterValues);
        }

        public static (string, Dictionary<string, object>) CreateException(string originalQuery, (string, string, string) exception)
        {
            var parameterValues = new Dictionary<string, object>();

            string pattern = @"'?\[\s*(?<property>\w+)\s*\]'?";
            string result = Regex.Replace(originalQuery, pattern, match =>
            {
                var propertyGroup = match.Groups["property"];
                if (propertyGroup.Success)
                {
                    var property = propertyGroup.Value.ToLower();
                    var paramName = $"@FlowParameter_{property}";

                    switch (property)
                    {
                        case "name":
                            parameterValues[paramName] = exception.Item1?.Escape() ?? "";
                            break;
                        case "low":
                            parameterValues[paramName] = exception.Item2?.Escape() ?? "";
                            break;
                        case "high":
                            parameterValues[paramName] = exception.Item3?.Escape() ?? "";
                            break;
                        default:
                            return match.Value;
                    }

                    return paramName;
                }

                return match.Value;
            }, RegexOptions.IgnoreCase);

            return (result, parameterValues);
        }
    }
}

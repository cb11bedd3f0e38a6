/*
 * Holds a server theme as three dictionaries, for images, named colors and dashboard settings, all
 * public fields serialized under short JSON keys. Reset clears all three and refills them with the
 * defaults of a named theme. It returns the same instance, so new
 * ServerThemeDefinition().Reset("Dark") yields a filled object. ToString renders the current state
 * as JSON text.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Flow.Data.Models {
    public class ServerThemeDefinition {
        /// <summary>
        /// Newtonsoft writes byte arrays as base64 strings and a null entry as JSON null.
        /// </summary>
        [JsonProperty ("i")]
        public Dictionary<string, byte[]> Images = new ();
        [JsonProperty ("nc")]
        public Dictionary<string, string> NamedColors = new ();
        [JsonProperty ("ds")]
        public Dictionary<string, object> DashboardSettings = new ();

        /// <summary>
        /// Every dictionary is rebuilt from scratch, so entries added before the call are lost; the
        /// theme name is compared case-sensitively against Dark and Blue.
        /// </summary>
        public ServerThemeDefinition Reset (string theme) {
            Images.Clear ();
            Images.Add ("Icon", null);
            Images.Add ("Logo", null);

            NamedColors.Clear ();

            // Add every named color with the default
            // color of the chosen theme to the dictionary.
            foreach (var namedColor in Enum.GetValues (typeof (NamedColor))) {
                // The key is the enum value's description text, not its member name;
                // Dictionary.Add throws ArgumentException if two values give the same description.
                var key = EnumHelper.GetDescription((Enum)namedColor);
                
                // This is the fallback for any description that none of the branches below
                // matches, whatever the theme.
                var defaultColor = "#FFFFFF";

                // Only Dark has its own palette. For example, theme Dark with key Header gives
                // #555555, while Blue, null or any other name share the same light values.
                if (theme == "Dark") {
                    if (key == "Background") {
                        defaultColor = "#444444";
                    } else if (key == "Window") {
                        defaultColor = "#000000";
                    } else if (key == "Window Text") {
                        defaultColor = "#FFFFFF";
                    } else if (key == "Header") {
                        defaultColor = "#555555";
                    } else if (key == "Header Text") {
                        defaultColor = "#FFFFFF";
                    } else if (key == "Accent") {
                        defaultColor = "#0AB6FF";
                    } else if (key == "Accent Text") {
                        defaultColor = "#FFFFFF";
                    } else if (key == "Border") {
                        defaultColor = "#777777";
                    } else if (key == "Selector") {
                        defaultColor = "#36DF62";
                    }
                } else if (theme == "Blue") {
                    if (key == "Background") {
                        defaultColor = "#F8F8F8";
                    } else if (key == "Window") {
                        defaultColor = "#FFFFFF";
                    } else if (key == "Window Text") {
                        defaultColor = "#000000";
                    } else if (key == "Header") {
                        defaultColor = "#F2F2F2";
                    } else if (key == "Header Text") {
                        defaultColor = "#000000";
                    } else if (key == "Accent") {
                        defaultColor = "#0AB6FF";
                    } else if (key == "Accent Text") {
                        defaultColor = "#FFFFFF";
                    } else if (key == "Border") {
                        defaultColor = "#E6E6E6";
                    } else if (key == "Selector") {
                        defaultColor = "#36DF62";
                    }
                } else {
                    // This branch is reached for null, an empty string, lower-case "dark" or any
                    // unlisted name.
                    if (key == "Background") {
                        defaultColor = "#F8F8F8";
                    } else if (key == "Window") {
                        defaultColor = "#FFFFFF";
                    } else if (key == "Window Text") {
                        defaultColor = "#000000";
                    } else if (key == "Header") {
                        defaultColor = "#F2F2F2";
                    } else if (key == "Header Text") {
                        defaultColor = "#000000";
                    } else if (key == "Accent") {
                        defaultColor = "#0AB6FF";
                    } else if (key == "Accent Text") {
                        defaultColor = "#FFFFFF";
                    } else if (key == "Border") {
                        defaultColor = "#E6E6E6";
                    } else if (key == "Selector") {
                        defaultColor = "#36DF62";
                    }
                }

                NamedColors.Add (key, defaultColor);
            }

            // The values are boxed ints; after a Newtonsoft round trip into object they come back
            // as long.
            DashboardSettings.Clear();
            DashboardSettings.Add ("Panel Padding", 3);
            DashboardSettings.Add ("Panel Shadow", 0);
            
            return this;
        }

        public override string ToString () {
            try {
                return JsonConvert.SerializeObject (this);
            }
            catch {
                // An exception during serialization is caught and yields an empty string instead
                // of propagating.
                return "";
            }
        }
    }
}

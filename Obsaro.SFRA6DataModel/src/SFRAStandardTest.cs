/*
 * Builds the list of standard frequency-response tests for a transformer model, and copies single
 * tests. Two static tables map a (configuration, config group, phases) key to rows of red lead,
 * black lead, shorted bushings and ground text: one table uses H/X/Y labels and the other uses
 * 1A/2N-style labels. IntializeSFRAStandardTestList derives the key from the apparatus type and
 * nameplate, then picks a table by the requested plan. For the R/S/T and U/V/W plans it relabels a
 * private copy through IECSubstituteBushingIDs. Each row then becomes a test that carries
 * high-winding and then low-winding tap changer references. Copy hands shared fields to BaseCopy
 * and then sets the plan.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obsaro.SFRA6DataModel.LocalizedStrings;
using Obsaro.IO;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// This is one frequency-response measurement: the leads, the shorted bushings, the ground
    /// note, and the tap-changer positions. The static tables define the standard test set for each
    /// (configuration, config group, phases) key. Each row holds four strings: red lead, black
    /// lead, shorted bushings, and ground note, with string.Empty meaning none.
    /// </summary>
    public class SFRAStandardTest : SFRATestBase, ICopyApparatus<SFRAStandardTest>
    {
        /// <summary>
        /// <para> Key 1: Configuration</para>
        /// <para/>
        /// <para>   Single</para>
        /// <para>   Y_Y_D</para>
        /// <para>   D_Y_D</para>
        /// <para>   Y_D_Y</para>
        /// <para/>
        /// <para>  Key 2: Transformer Config Group</para>
        /// <para/>
        /// <para> Standard</para>
        /// <para> Standard_DeltaTertiary_1_Corner_Accessible</para>
        /// <para/>
        /// <para>  Key 3: Phases</para>
        /// <para/>
        /// <para>  Single</para>
        /// <para>  Three</para>
        /// <para/>
        /// <para>   Value 1:  Red Lead</para>
        /// <para>   Value 2:  Black Lead</para>
        /// <para>   Value 3:  Shorted Bushings</para>
        /// <para>   Value 4:  Bushings with Ground</para>
        /// </summary>
        private static Dictionary<Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>, string[,]> SFRA_IEEE_Layouts = new Dictionary<Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>, string[,]>()
        {
            #region Standard, Standard_DeltaTertiary_1_Corner_Accessible 
            {
            new Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>(EConfiguration.D_Y, ETransformerConfigGroup.Standard, ENumPhases.Three),
                    new string[,] {
                                               {"H1", "H3", string.Empty, string.Empty },
                                               {"H2", "H1", string.Empty, string.Empty },
                                               {"H3", "H2", string.Empty, string.Empty },
                                               {"X1", "X0", string.Empty, string.Empty },
                                               {"X2", "X0", string.Empty, string.Empty },
                                               {"X3", "X0", string.Empty, string.Empty },
                                               {"H1", "H3", "X1-X2-X3-X1", string.Empty},
                                               {"H2", "H1", "X1-X2-X3-X1", string.Empty},
                                               {"H3", "H2", "X1-X2-X3-X1", string.Empty},

                                            }
                },

                {
                     new Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>(EConfiguration.Y_D, ETransformerConfigGroup.Standard, ENumPhases.Three),
                        new string[,] {
                                                   {"H1", "H0", string.Empty, string.Empty },
                                                   {"H2", "H0", string.Empty, string.Empty },
                                                   {"H3", "H0", string.Empty, string.Empty },
                                                   {"X1", "X3", string.Empty, string.Empty },
                                                   {"X2", "X1", string.Empty, string.Empty },
                                                   {"X3", "X2", string.Empty, string.Empty },
                                                   {"H1", "H0", "X1-X2-X3-X1", string.Empty},
                                                   {"H2", "H0", "X1-X2-X3-X1", string.Empty},

                                                   {"H3", "H0", "X1-X2-X3-X1", string.Empty},

                        }
                },

                {
                     new Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>(EConfiguration.D_D, ETransformerConfigGroup.Standard, ENumPhases.Three),
                            new string[,] {
                                                   {"H1", "H3", string.Empty, string.Empty },
                                                   {"H2", "H1", string.Empty, string.Empty },
                                                   {"H3", "H2", string.Empty, string.Empty },
                                                   {"X1", "X3", string.Empty, string.Empty },
                                                   {"X2", "X1", string.Empty, string.Empty },
                                                   {"X3", "X2", string.Empty, string.Empty },
                                                   {"H1", "H3", "X1-X2-X3-X1", string.Empty},
                                                   {"H2", "H1", "X1-X2-X3-X1", string.Empty},

                                                   {"H3", "H2", "X1-X2-X3-X1", string.Empty},

                            }
                },

                {
                     new Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>(EConfiguration.Y_Y, ETransformerConfigGroup.Standard, ENumPhases.Three),
                        new string[,] {
                                                   {"H1", "H0", string.Empty, string.Empty },
                                                   {"H2", "H0", string.Empty, string.Empty },
                                                   {"H3", "H0", string.Empty, string.Empty },
                                                   {"X1", "X0", string.Empty, string.Empty },
                                                   {"X2", "X0", string.Empty, string.Empty },
                                                   {"X3", "X0", string.Empty, string.Empty },
                                                   {"H1", "H0", "X1-X2-X3-X1", string.Empty},
                                                   {"H2", "H0", "X1-X2-X3-X1", string.Empty},

                                                   {"H3", "H0", "X1-X2-X3-X1", string.Empty},

                        }
                },
                {
                     new Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>(EConfiguration.SINGLE, ETransformerConfigGroup.Standard, ENumPhases.Single),
                         new string[,] {
                                                   {"H1", "H2", string.Empty, string.Empty },
                                                   {"X1", "X3", string.Empty, string.Empty },

                                                   {"H1", "H2", "X1-X2", string.Empty },
                        }
                },
                #endregion

            #region AutoTransformer_WO_Tertiary
                 {
                     new Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>(EConfiguration.Undefined, ETransformerConfigGroup.AutoTransformer_WO_Tertiary, ENumPhases.Single),
                         new string[,] {
                                                   {"H1", "X1", string.Empty, string.Empty },
                                                   {"X1", "H0", string.Empty, string.Empty },
                                                   {"H1", "H0", "X1-H0", string.Empty },
                        }
                },

                {
                    new Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>(EConfiguration.Undefined, ETransformerConfigGroup.AutoTransformer_WO_Tertiary, ENumPhases.Three),
                         new string[,] {

                                                   {"H1", "X1", string.Empty, string.Empty },
                                                   {"H2", "X2", string.Empty, string.Empty },

                                                   {"H3", "X3", string.Empty, string.Empty },
                                                   {"X1", "H0", string.Empty, string.Empty },
                                                   {"X2", "H0", string.Empty, string.Empty },

                                                   {"X3", "H0", string.Empty, string.Empty },
                                                   {"H1", "H0", "X1-X2-X3-X1", string.Empty },
                                                   {"H2", "H0", "X1-X2-X3-X1", string.Empty },
                                                   {"H3", "H0", "X1-X2-X3-X1", string.Empty },

                        }
                },
                #endregion

            #region  AutoTransformer_Tertiary

                  {
                     new Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>(EConfiguration.Undefined, ETransformerConfigGroup.AutoTransformer_Tertiary, ENumPhases.Single),
                         new string[,] {
                                                   {"H1", "X1", string.Empty, string.Empty },
                                                   {"X1", "H0", string.Empty, string.Empty },
                                                   {"Y1", "Y2", string.Empty, string.Empty },

                                                   {"H1", "H0", "X1-H0", string.Empty },
                                                   {"X1", "H0", "Y1-Y2", string.Empty },
                                                   {"H1", "H0", "Y1-Y2", string.Empty },
                        }
                },
                  {
                     new Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>(EConfiguration.Undefined, ETransformerConfigGroup.AutoTransformer_Tertiary, ENumPhases.Three),
                         new string[,] {
                                                   {"H1", "X1", string.Empty, string.Empty },
                                                   {"H2", "X2", string.Empty, string.Empty },
                                                   {"H3", "X3", string.Empty, string.Empty },

                                                   {"X1", "H0", string.Empty, string.Empty },
                                                   {"X2", "H0", string.Empty, string.Empty },
                                                   {"X3", "H0", string.Empty, string.Empty },

                                                   {"Y1", "Y3", string.Empty, string.Empty },
                                                   {"Y2", "Y1", string.Empty, string.Empty },
                                                   {"Y3", "Y2", string.Empty, string.Empty },

                                                   {"H1", "H0", "X1-X2-X3-X1", string.Empty },
                                                   {"H2", "H0", "X1-X2-X3-X1", string.Empty },
                                                   {"H3", "H0", "X1-X2-X3-X1", string.Empty },

                                                   {"H1", "H0", "Y1-Y2-Y3-Y1", string.Empty },
                                                   {"H2", "H0", "Y1-Y2-Y3-Y1", string.Empty },
                                                   {"H3", "H0", "Y1-Y2-Y3-Y1", string.Empty },

                                                   {"X1", "H0", "Y1-Y2-Y3-Y1", string.Empty },
                                                   {"X2", "H0", "Y1-Y2-Y3-Y1", string.Empty },
                                                   {"X3", "H0", "Y1-Y2-Y3-Y1", string.Empty },

                        }
                },

                  #endregion
               {
                     new Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>(EConfiguration.SINGLE, ETransformerConfigGroup.Standard, ENumPhases.Three),
                         new string[,] {
                                                   {"H1", "H2", string.Empty, string.Empty   },
                                                   {"X1", "X2", string.Empty, string.Empty    },
                                                   {"Y1", "Y2", string.Empty, string.Empty },

                                                   {"H1", "H0", "X1-X2", string.Empty },
                                                   {"H1", "H0", "Y1-Y2", string.Empty },
                                                   {"X1", "X0", "Y1-Y2", string.Empty },
                        }
                },


                 #region Standard, Standard_DeltaTertiary_1_Corner_Accessible
                  {
                   new Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>(EConfiguration.D_D_D, ETransformerConfigGroup.Standard, ENumPhases.Three),
                            new string[,] {
                                                      {"H1", "H3", string.Empty, string.Empty },
                                                      {"H2", "H1", string.Empty, string.Empty },
                                                      {"H3", "H2", string.Empty, string.Empty },
                                                      {"X1", "X3", string.Empty, string.Empty },
                                                      {"X2", "X1", string.Empty, string.Empty },
                                                      {"X3", "X2", string.Empty, string.Empty },
                                                   {"Y1", "Y3", string.Empty, string.Empty   },
                                                   {"Y2", "Y1", string.Empty, string.Empty    },
                                                   {"Y3", "Y2", string.Empty, string.Empty },

                                                      {"H1", "H3", "X1-X2-X3-X1", string.Empty},
                                                      {"H2", "H1", "X1-X2-X3-X1", string.Empty},
                                                      {"H3", "H2", "X1-X2-X3-X1", string.Empty},
                                                   {"H1", "H3", "Y1-Y2-Y3-Y1", string.Empty },
                                                   {"H2", "H1", "Y1-Y2-Y3-Y1", string.Empty },
                                                   {"H3", "H2", "Y1-Y2-Y3-Y1", string.Empty },

                                                   {"X1", "X3", "Y1-Y2-Y3-Y1", string.Empty },
                                                   {"X2", "X1", "Y1-Y2-Y3-Y1", string.Empty },
                                                   {"X3", "X2", "Y1-Y2-Y3-Y1", string.Empty },

                            }
                },
                  {
                     new Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>(EConfiguration.D_D_Y, ETransformerConfigGroup.Standard, ENumPhases.Three),
                            new string[,] {
                                                     {"H1", "H3", string.Empty, string.Empty },
                                                     {"H2", "H1", string.Empty, string.Empty },
                                                     {"H3", "H2", string.Empty, string.Empty },

                                                     {"X1", "X3", string.Empty, string.Empty },
                                                     {"X2", "X1", string.Empty, string.Empty },
                                                     {"X3", "X2", string.Empty, string.Empty },

                                                   {"Y1", "Y0", string.Empty, string.Empty   },
                                                   {"Y2", "Y0", string.Empty, string.Empty    },
                                                   {"Y3", "Y0", string.Empty, string.Empty },

                                                     {"H1", "H3", "X1-X2-X3-X1", string.Empty},
                                                     {"H2", "H1", "X1-X2-X3-X1", string.Empty},
                                                     {"H3", "H2", "X1-X2-X3-X1", string.Empty},

                                                   {"H1", "H3", "Y1-Y2-Y3-Y1", string.Empty },
                                                   {"H2", "H1", "Y1-Y2-Y3-Y1", string.Empty },
                                                   {"H3", "H2", "Y1-Y2-Y3-Y1", string.Empty },

                                                   {"X1", "X3", "Y1-Y2-Y3-Y1", string.Empty },
                                                   {"X2", "X1", "Y1-Y2-Y3-Y1", string.Empty },
                                                   {"X3", "X2", "Y1-Y2-Y3-Y1", string.Empty },
                            }
                },

                  {
                     new Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>(EConfiguration.D_Y_D, ETransformerConfigGroup.Standard, ENumPhases.Three),
                            new string[,] {
                                                     {"H1", "H3", string.Empty, string.Empty },
                                                     {"H2", "H1", string.Empty, string.Empty },
                                                     {"H3", "H2", string.Empty, string.Empty },

                                                     {"X1", "X0", string.Empty, string.Empty },
                                                     {"X2", "X0", string.Empty, string.Empty },
                                                     {"X3", "X0", string.Empty, string.Empty },

                                                   {"Y1", "Y3", string.Empty, string.Empty   },
                                                   {"Y2", "Y1", string.Empty, string.Empty    },
                                                   {"Y3", "Y2", string.Empty, string.Empty },

                                                     {"H1", "H3", "X1-X2-X3-X1", string.Empty},
                                                     {"H2", "H1", "X1-X2-X3-X1", string.Empty},
                                                     {"H3", "H2", "X1-X2-X3-X1", string.Empty},

                                                   {"H1", "H3", "Y1-Y2-Y3-Y1", string.Empty },
                                                   {"H2", "H1", "Y1-Y2-Y3-Y1", string.Empty },
                                                   {"H3", "H2", "Y1-Y2-Y3-Y1", string.Empty },

                                                   {"X1", "X0", "Y1-Y2-Y3-Y1", string.Empty },
                                                   {"X2", "X0", "Y1-Y2-Y3-Y1", string.Empty },
                                                   {"X3", "X0", "Y1-Y2-Y3-Y1", string.Empty },

                            }
                },

                  {
                     new Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>(EConfiguration.D_Y_Y, ETransformerConfigGroup.Standard, ENumPhases.Three),
                            new string[,] {
                                                     {"H1", "H3", string.Empty, string.Empty },
                                                     {"H2", "H1", string.Empty, string.Empty },
                                                     {"H3", "H2", string.Empty, string.Empty },

                                                     {"X1", "X0", string.Empty, string.Empty },
                                                     {"X2", "X0", string.Empty, string.Empty },
                                                     {"X3", "X0", string.Empty, string.Empty },

                                                   {"Y1", "Y0", string.Empty, string.Empty   },
                                                   {"Y2", "Y0", string.Empty, string.Empty    },
                                                   {"Y3", "Y0", string.Empty, string.Empty },

                                                     {"H1", "H3", "X1-X2-X3-X1", string.Empty},
                                                     {"H2", "H1", "X1-X2-X3-X1", string.Empty},
                                                     {"H3", "H2", "X1-X2-X3-X1", string.Empty},

                                                   {"H1", "H3", "Y1-Y2-Y3-Y1", string.Empty },
                                                   {"H2", "H1", "Y1-Y2-Y3-Y1", string.Empty },
                                                   {"H3", "H2", "Y1-Y2-Y3-Y1", string.Empty },

                                                   {"X1", "X0", "Y1-Y2-Y3-Y1", string.Empty },
                                                   {"X2", "X0", "Y1-Y2-Y3-Y1", string.Empty },
                                                   {"X3", "X0", "Y1-Y2-Y3-Y1", string.Empty },

                            }
                },

                  {
                     new Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>(EConfiguration.Y_Y_Y, ETransformerConfigGroup.Standard, ENumPhases.Three),
                            new string[,] {
                                                     {"H1", "H0", string.Empty, string.Empty },
                                                     {"H2", "H0", string.Empty, string.Empty },
                                                     {"H3", "H0", string.Empty, string.Empty },

                                                     {"X1", "X0", string.Empty, string.Empty },
                                                     {"X2", "X0", string.Empty, string.Empty },
                                                     {"X3", "X0", string.Empty, string.Empty },

                                                   {"Y1", "Y0", string.Empty, string.Empty   },
                                                   {"Y2", "Y0", string.Empty, string.Empty    },
                                                   {"Y3", "Y0", string.Empty, string.Empty },

                                                     {"H1", "H0", "X1-X2-X3-X1", string.Empty},
                                                     {"H2", "H0", "X1-X2-X3-X1", string.Empty},
                                                     {"H3", "H0", "X1-X2-X3-X1", string.Empty},

                                                   {"H1", "H0", "Y1-Y2-Y3-Y1", string.Empty },
                                                   {"H2", "H0", "Y1-Y2-Y3-Y1", string.Empty },
                                                   {"H3", "H0", "Y1-Y2-Y3-Y1", string.Empty },

                                                   {"X1", "X0", "Y1-Y2-Y3-Y1", string.Empty },
                                                   {"X2", "X0", "Y1-Y2-Y3-Y1", string.Empty },
                                                   {"X3", "X0", "Y1-Y2-Y3-Y1", string.Empty },

                            }
                },

                  {
                     new Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>(EConfiguration.Y_Y_D, ETransformerConfigGroup.Standard, ENumPhases.Three),
                            new string[,] {
                                                     {"H1", "H0", string.Empty, string.Empty },
                                                     {"H2", "H0", string.Empty, string.Empty },
                                                     {"H3", "H0", string.Empty, string.Empty },

                                                     {"X1", "X0", string.Empty, string.Empty },
                                                     {"X2", "X0", string.Empty, string.Empty },
                                                     {"X3", "X0", string.Empty, string.Empty },
                                               {"Y1", "Y3", string.Empty, string.Empty   },
                                               {"Y2", "Y1", string.Empty, string.Empty    },
                                               {"Y3", "Y2", string.Empty, string.Empty },

                                                     {"H1", "H0", "X1-X2-X3-X1", string.Empty},
                                                     {"H2", "H0", "X1-X2-X3-X1", string.Empty},
                                                     {"H3", "H0", "X1-X2-X3-X1", string.Empty},
                                                   {"H1", "H0", "Y1-Y2-Y3-Y1", string.Empty },
                                                   {"H2", "H0", "Y1-Y2-Y3-Y1", string.Empty },
                                                   {"H3", "H0", "Y1-Y2-Y3-Y1", string.Empty },

                                                     {"X1", "X0", "Y1-Y2-Y3-Y1", string.Empty },
                                                   {"X2", "X0", "Y1-Y2-Y3-Y1", string.Empty },
                                                   {"X3", "X0", "Y1-Y2-Y3-Y1", string.Empty },
                            }
                },

                  {
                     new Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>(EConfiguration.Y_D_Y, ETransformerConfigGroup.Standard, ENumPhases.Three),
                            new string[,] {
                                                     {"H1", "H0", string.Empty, string.Empty },
                                                     {"H2", "H0", string.Empty, string.Empty },
                                                     {"H3", "H0", string.Empty, string.Empty },

                                                     {"X1", "X3", string.Empty, string.Empty },
                                                     {"X2", "X1", string.Empty, string.Empty },
                                                     {"X3", "X2", string.Empty, string.Empty },

                                                   {"Y1", "Y0", string.Empty, string.Empty   },
                                                   {"Y2", "Y0", string.Empty, string.Empty    },
                                                   {"Y3", "Y0", string.Empty, string.Empty },

                                                     {"H1", "H0", "X1-X2-X3-X1", string.Empty},
                                                   {"H2", "H0", "X1-X2-X3-X1", string.Empty},
                                                   {"H3", "H0", "X1-X2-X3-X1", string.Empty},

                                                   {"H1", "H0", "Y1-Y2-Y3-Y1", string.Empty },
                                                   {"H2", "H0", "Y1-Y2-Y3-Y1", string.Empty },
                                                   {"H3", "H0", "Y1-Y2-Y3-Y1", string.Empty },

                                                   {"X1", "X3", "Y1-Y2-Y3-Y1", string.Empty },
                                                   {"X2", "X1", "Y1-Y2-Y3-Y1", string.Empty },
                                                   {"X3", "X2", "Y1-Y2-Y3-Y1", string.Empty },
                            }
                },

                  {
                     new Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>(EConfiguration.Y_D_D, ETransformerConfigGroup.Standard, ENumPhases.Three),
                            new string[,] {
                                                     {"H1", "H0", string.Empty, string.Empty },
                                                     {"H2", "H0", string.Empty, string.Empty },
                                                     {"H3", "H0", string.Empty, string.Empty },

                                                     {"X1", "X3", string.Empty, string.Empty },
                                                     {"X2", "X1", string.Empty, string.Empty },
                                                     {"X3", "X2", string.Empty, string.Empty },

                                                   {"Y1", "Y3", string.Empty, string.Empty   },
                                                   {"Y2", "Y1", string.Empty, string.Empty    },
                                                   {"Y3", "Y2", string.Empty, string.Empty },

                                                     {"H1", "H0", "X1-X2-X3-X1", string.Empty},
                                                   {"H2", "H0", "X1-X2-X3-X1", string.Empty},
                                                   {"H3", "H0", "X1-X2-X3-X1", string.Empty},

                                                   {"H1", "H0", "Y1-Y2-Y3-Y1", string.Empty },
                                                   {"H2", "H0", "Y1-Y2-Y3-Y1", string.Empty },
                                                   {"H3", "H0", "Y1-Y2-Y3-Y1", string.Empty },

                                                   {"X1", "X3", "Y1-Y2-Y3-Y1", string.Empty },
                                                   {"X2", "X1", "Y1-Y2-Y3-Y1", string.Empty },
                                                   {"X3", "X2", "Y1-Y2-Y3-Y1", string.Empty },
                            }
                },

                #endregion

            #region AutoTransformer_DeltaTertiary_1_Corner_Accessible

                {
                     new Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>(EConfiguration.Y_Y_D, ETransformerConfigGroup.AutoTransformer_DeltaTertiary_1_Corner_Accessible, ENumPhases.Three),
                            new string[,] {
                                                     {"H1", "X1", "Y1-Y2", SR.Unground("Y1-Y2") },
                                                     {"H2", "X2","Y1-Y2", SR.Unground("Y1-Y2")   },
                                                     {"H3", "X3", "Y1-Y2", SR.Unground("Y1-Y2")},

                                                               {"X1", "H0",   "Y1-Y2", SR.Unground("Y1-Y2")  },
                                                   {"X2", "H0",  "Y1-Y2", SR.Unground("Y1-Y2")   },
                                                   {"X3", "H0",  "Y1-Y2", SR.Unground("Y1-Y2")},


                                                   {"Y1", "Y2", string.Empty, string.Empty  },

                                                     {"H1", "H0", "X1-X2-X3-X1; Y1-Y2", SR.Unground("Y1-Y2")},
                                                     {"H2", "H0", "X1-X2-X3-X1; Y1-Y2", SR.Unground("Y1-Y2")},
                                                     {"H3", "H0", "X1-X2-X3-X1; Y1-Y2", SR.Unground("Y1-Y2")},


                            }
                },

                  {
                     new Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>(EConfiguration.Y_Y_D, ETransformerConfigGroup.Standard_DeltaTertiary_1_Corner_Accessible, ENumPhases.Three),
                            new string[,] {

                                                      {"H1", "H0", "Y1-Y2", SR.Unground("Y1-Y2") },
                                                   {"H2", "H0", "Y1-Y2", SR.Unground("Y1-Y2")   },
                                                     {"H3", "H0", "Y1-Y2", SR.Unground("Y1-Y2")},

                                                               {"X1", "X0",   "Y1-Y2", SR.Unground("Y1-Y2")  },
                                                   {"X2", "X0",   "Y1-Y2", SR.Unground("Y1-Y2")   },
                                                   {"X3", "X0",  "Y1-Y2", SR.Unground("Y1-Y2")},


                                                   {"Y1", "Y2", string.Empty, string.Empty   },

                                             {"H1", "H0", "X1-X2-X3-X1; Y1-Y2", SR.Unground("Y1-Y2")},
                                                     {"H2", "H0", "X1-X2-X3-X1; Y1-Y2", SR.Unground("Y1-Y2")},
                                                     {"H3", "H0", "X1-X2-X3-X1; Y1-Y2", SR.Unground("Y1-Y2")},


                            }
                },
            #endregion
};


        /// <summary>
        /// <para> Key 1: Configuration</para>
        /// <para/>
        /// <para>   Single</para>
        /// <para>   Y_Y_D</para>
        /// <para>   D_Y_D</para>
        /// <para>   Y_D_Y</para>
        /// <para/>
        /// <para>  Key 2: Transformer Config Group</para>
        /// <para/>
        /// <para> Standard</para>
        /// <para> Standard_DeltaTertiary_1_Corner_Accessible</para>
        /// <para/>
        /// <para>  Key 3: Phases</para>
        /// <para/>
        /// <para>  Single</para>
        /// <para>  Three</para>
        /// <para/>
        /// <para>   Value 1:  Red Lead</para>
        /// <para>   Value 2:  Black Lead</para>
        /// <para>   Value 3:  Shorted Bushings</para>
        /// <para>   Value 4:  Bushings with Ground</para>
        /// </summary>
        private static Dictionary<Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>, string[,]> SFRA_IEC_ABC_Layouts = new Dictionary<Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>, string[,]>()
        {
            #region Standard, Standard_DeltaTertiary_1_Corner_Accessible, AutoTransformer_DeltaTertiary_1_Corner_Accessible

            {
            new Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>(EConfiguration.D_Y, ETransformerConfigGroup.Standard, ENumPhases.Three),
                    new string[,] {
                                               {"1A", "1B", string.Empty, string.Empty },
                                               {"1B", "1C", string.Empty, string.Empty },
                                               {"1C", "1A", string.Empty, string.Empty },
                                               {"2A", "2N", string.Empty, string.Empty },
                                               {"2B", "2N", string.Empty, string.Empty },
                                               {"2C", "2N", string.Empty, string.Empty },
                                               {"1A", "1B", "2A-2B-2C-2A", string.Empty},
                                               {"1B", "1C", "2A-2B-2C-2A", string.Empty},
                                               {"1C", "1A", "2A-2B-2C-2A", string.Empty},

                                            }
                },

                {
                     new Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>(EConfiguration.Y_D, ETransformerConfigGroup.Standard, ENumPhases.Three),
                        new string[,] {
                                                   {"1A", "1N", string.Empty, string.Empty },
                                                   {"1B", "1N", string.Empty, string.Empty },
                                                   {"1C", "1N", string.Empty, string.Empty },
                                                   {"2A", "2B", string.Empty, string.Empty },
                                                   {"2B", "2C", string.Empty, string.Empty },
                                                   {"2C", "2A", string.Empty, string.Empty },
                                                   {"1A", "1N", "2A-2B-2C-2A", string.Empty},
                                                   {"1B", "1N", "2A-2B-2C-2A", string.Empty},

                                                   {"1C", "1N", "2A-2B-2C-2A", string.Empty},

                        }
                },

                {
                     new Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>(EConfiguration.D_D, ETransformerConfigGroup.Standard, ENumPhases.Three),
                            new string[,] {
                                                   {"1A", "1B", string.Empty, string.Empty },
                                                   {"1B", "1C", string.Empty, string.Empty },
                                                   {"1C", "1A", string.Empty, string.Empty },
                                                   {"2A", "2B", string.Empty, string.Empty },
                                                   {"2B", "2C", string.Empty, string.Empty },
                                                   {"2C", "2A", string.Empty, string.Empty },
                                                   {"1A", "1B", "2A-2B-2C-2A", string.Empty},
                                                   {"1B", "1C", "2A-2B-2C-2A", string.Empty},

                                                   {"1C", "1A", "2A-2B-2C-2A", string.Empty},

                            }
                },

                {
                     new Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>(EConfiguration.Y_Y, ETransformerConfigGroup.Standard, ENumPhases.Three),
                        new string[,] {
                                                   {"1A", "1N", string.Empty, string.Empty },
                                                   {"1B", "1N", string.Empty, string.Empty },
                                                   {"1C", "1N", string.Empty, string.Empty },
                                                   {"2A", "2N", string.Empty, string.Empty },
                                                   {"2B", "2N", string.Empty, string.Empty },
                                                   {"2C", "2N", string.Empty, string.Empty },
                                                   {"1A", "1N", "2A-2B-2C-2A", string.Empty},
                                                   {"1B", "1N", "2A-2B-2C-2A", string.Empty},

                                                   {"1C", "1N", "2A-2B-2C-2A", string.Empty},

                        }
                },
                {
                     new Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>(EConfiguration.SINGLE, ETransformerConfigGroup.Standard, ENumPhases.Single),
                         new string[,] {
                                                   {"1A", "1B", string.Empty, string.Empty },

                                                   {"2A", "2B", string.Empty, string.Empty },
                                                   {"1A", "1B", "2A-2B", string.Empty },
                        }
                },
                {
                     new Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>(EConfiguration.SINGLE, ETransformerConfigGroup.Standard, ENumPhases.Three),
                         new string[,] {
                                                   {"1A", "1B", string.Empty, string.Empty },
                                                   {"2A", "2B", string.Empty, string.Empty },
                                                   {"3A", "3B", string.Empty, string.Empty },

                                                   {"1A", "1B", "2A-2B", string.Empty },
                                                   {"1A", "1B", "3A-3B", string.Empty },
                                                   {"2A", "2B", "3A-3B", string.Empty },
                        }
                },
            #endregion

                 #region Standard, Standard_DeltaTertiary_1_Corner_Accessible
                  {
                   new Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>(EConfiguration.D_D_D, ETransformerConfigGroup.Standard, ENumPhases.Three),
                            new string[,] {
                                                               {"1A", "1B", string.Empty, string.Empty },
                                                               {"1B", "1C", string.Empty, string.Empty },
                                                               {"1C", "1A", string.Empty, string.Empty },
                                                               {"2A", "2B", string.Empty, string.Empty },
                                                               {"2B", "2C", string.Empty, string.Empty },
                                                               {"2C", "2A", string.Empty, string.Empty },
                                                               {"3A", "3B", string.Empty, string.Empty },
                                                               {"3B", "3C", string.Empty, string.Empty },
                                                               {"3C", "3A", string.Empty, string.Empty },

                                                               {"1A", "1B", "2A-2B-2C-2A", string.Empty},
                                                               {"1B", "1C", "2A-2B-2C-2A", string.Empty},
                                                               {"1C", "1A", "2A-2B-2C-2A", string.Empty},
                                                   {"1A", "1B", "3A-3B-3C-3A", string.Empty },
                                                   {"1B", "1C", "3A-3B-3C-3A", string.Empty },
                                                   {"1C", "1A", "3A-3B-3C-3A", string.Empty },

                                                               {"2A", "2B", "3A-3B-3C-3A", string.Empty},
                                                               {"2B", "2C", "3A-3B-3C-3A", string.Empty},
                                                   {"2C", "2A", "3A-3B-3C-3A", string.Empty },

                            }
                },
                  {
                     new Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>(EConfiguration.D_D_Y, ETransformerConfigGroup.Standard, ENumPhases.Three),
                            new string[,] {
                                                     {"1A", "1B", string.Empty, string.Empty },
                                                     {"1B", "1C", string.Empty, string.Empty },
                                                     {"1C", "1A", string.Empty, string.Empty },
                                                     {"2A", "2B", string.Empty, string.Empty },
                                                     {"2B", "2C", string.Empty, string.Empty },
                                                     {"2C", "2A", string.Empty, string.Empty },
                                                   {"3A", "3N", string.Empty, string.Empty   },
                                                   {"3B", "3N", string.Empty, string.Empty    },
                                                   {"3C", "3N", string.Empty, string.Empty },

                                                     {"1A", "1B", "2A-2B-2C-2A", string.Empty},
                                                   {"1B", "1C", "2A-2B-2C-2A", string.Empty},
                                                   {"1C", "1A", "2A-2B-2C-2A", string.Empty},
                                                   {"1A", "1B", "3A-3B-3C-3A", string.Empty },
                                                   {"1B", "1C", "3A-3B-3C-3A", string.Empty },
                                                   {"1C", "1A", "3A-3B-3C-3A", string.Empty },

                                                   {"2A", "2B", "3A-3B-3C-3A", string.Empty },
                                                   {"2B", "2C", "3A-3B-3C-3A", string.Empty },
                                                   {"2C", "2A", "3A-3B-3C-3A", string.Empty },

                            }
                },

                  {
                     new Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>(EConfiguration.D_Y_D, ETransformerConfigGroup.Standard, ENumPhases.Three),
                            new string[,] {
                                                     {"1A", "1B", string.Empty, string.Empty },
                                                     {"1B", "1C", string.Empty, string.Empty },
                                                     {"1C", "1A", string.Empty, string.Empty },

                                                     {"2A", "2N", string.Empty, string.Empty },
                                                     {"2B", "2N", string.Empty, string.Empty },
                                                     {"2C", "2N", string.Empty, string.Empty },

                                                   {"3A", "3B", string.Empty, string.Empty   },
                                                   {"3B", "3C", string.Empty, string.Empty    },
                                                   {"3C", "3A", string.Empty, string.Empty },

                                                     {"1A", "1B", "2A-2B-2C-2A", string.Empty},
                                                   {"1B", "1C", "2A-2B-2C-2A", string.Empty},
                                                   {"1C", "1A", "2A-2B-2C-2A", string.Empty},

                                                   {"1A", "1B", "3A-3B-3C-3A", string.Empty },
                                                   {"1B", "1C", "3A-3B-3C-3A", string.Empty },
                                                   {"1C", "1A", "3A-3B-3C-3A", string.Empty },

                                                   {"2A", "2N", "3A-3B-3C-3A", string.Empty },
                                                   {"2B", "2N", "3A-3B-3C-3A", string.Empty },
                                                   {"2C", "2N", "3A-3B-3C-3A", string.Empty },

                            }
                },

                  {
                     new Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>(EConfiguration.D_Y_Y, ETransformerConfigGroup.Standard, ENumPhases.Three),
                            new string[,] {
                                                     {"1A", "1B", string.Empty, string.Empty },
                                                     {"1B", "1C", string.Empty, string.Empty },
                                                     {"1C", "1A", string.Empty, string.Empty },

                                                     {"2A", "2N", string.Empty, string.Empty },
                                                     {"2B", "2N", string.Empty, string.Empty },
                                                     {"2C", "2N", string.Empty, string.Empty },

                                                   {"3A", "3N", string.Empty, string.Empty   },
                                                   {"3B", "3N", string.Empty, string.Empty    },
                                                   {"3C", "3N", string.Empty, string.Empty },

                                                     {"1A", "1B", "2A-2B-2C-2A", string.Empty},
                                                   {"1B", "1C", "2A-2B-2C-2A", string.Empty},
                                                   {"1C", "1A", "2A-2B-2C-2A", string.Empty},

                                                   {"1A", "1B", "3A-3B-3C-3A", string.Empty },
                                                   {"1B", "1C", "3A-3B-3C-3A", string.Empty },
                                                   {"1C", "1A", "3A-3B-3C-3A", string.Empty },

                                                   {"2A", "2N", "3A-3B-3C-3A", string.Empty },
                                                   {"2B", "2N", "3A-3B-3C-3A", string.Empty },
                                                   {"2C", "2N", "3A-3B-3C-3A", string.Empty },

                            }
                },

                  {
                     new Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>(EConfiguration.Y_Y_Y, ETransformerConfigGroup.Standard, ENumPhases.Three),
                            new string[,] {
                                                     {"1A", "1N", string.Empty, string.Empty },
                                                     {"1B", "1N", string.Empty, string.Empty },
                                                     {"1C", "1N", string.Empty, string.Empty },

                                                     {"2A", "2N", string.Empty, string.Empty },
                                                     {"2B", "2N", string.Empty, string.Empty },
                                                     {"2C", "2N", string.Empty, string.Empty },

                                                   {"3A", "3N", string.Empty, string.Empty   },
                                                   {"3B", "3N", string.Empty, string.Empty    },
                                                   {"3C", "3N", string.Empty, string.Empty },

                                                     {"1A", "1N", "2A-2B-2C-2A", string.Empty},
                                                   {"1B", "1N", "2A-2B-2C-2A", string.Empty},
                                                   {"1C", "1N", "2A-2B-2C-2A", string.Empty},

                                                   {"1A", "1N", "3A-3B-3C-3A", string.Empty },
                                                   {"1B", "1N", "3A-3B-3C-3A", string.Empty },
                                                   {"1C", "1N", "3A-3B-3C-3A", string.Empty },

                                                   {"2A", "2N", "3A-3B-3C-3A", string.Empty },
                                                   {"2B", "2N", "3A-3B-3C-3A", string.Empty },
                                                   {"2C", "2N", "3A-3B-3C-3A", string.Empty },

                            }
                },

                  {
                     new Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>(EConfiguration.Y_Y_D, ETransformerConfigGroup.Standard, ENumPhases.Three),
                            new string[,] {
                                                     {"1A", "1N", string.Empty, string.Empty },
                                                     {"1B", "1N", string.Empty, string.Empty },
                                                     {"1C", "1N", string.Empty, string.Empty },

                                                     {"2A", "2N", string.Empty, string.Empty },
                                                     {"2B", "2N", string.Empty, string.Empty },
                                                     {"2C", "2N", string.Empty, string.Empty },

                                               {"3A", "3B", string.Empty, string.Empty   },
                                               {"3B", "3C", string.Empty, string.Empty    },
                                               {"3C", "3A", string.Empty, string.Empty },

                                                   {"1A", "1N", "2A-2B-2C-2A", string.Empty},
                                                   {"1B", "1N", "2A-2B-2C-2A", string.Empty},
                                                   {"1C", "1N", "2A-2B-2C-2A", string.Empty},

                                                   {"1A", "1N", "3A-3B-3C-3A", string.Empty },
                                                   {"1B", "1N", "3A-3B-3C-3A", string.Empty },
                                                   {"1C", "1N", "3A-3B-3C-3A", string.Empty },

                                                   {"2A", "2N", "3A-3B-3C-3A", string.Empty },
                                                   {"2B", "2N", "3A-3B-3C-3A", string.Empty },
                                                   {"2C", "2N", "3A-3B-3C-3A", string.Empty },
                            }
                },

                  {
                     new Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>(EConfiguration.Y_D_Y, ETransformerConfigGroup.Standard, ENumPhases.Three),
                            new string[,] {
                                                     {"1A", "1N", string.Empty, string.Empty },
                                                     {"1B", "1N", string.Empty, string.Empty },
                                                     {"1C", "1N", string.Empty, string.Empty },

                                                     {"2A", "2B", string.Empty, string.Empty },
                                                     {"2B", "2C", string.Empty, string.Empty },
                                                     {"2C", "2A", string.Empty, string.Empty },
                                               {"3A", "3N", string.Empty, string.Empty   },
                                               {"3B", "3N", string.Empty, string.Empty    },
                                               {"3C", "3N", string.Empty, string.Empty },

                                                   {"1A", "1N", "2A-2B-2C-2A", string.Empty},
                                                   {"1B", "1N", "2A-2B-2C-2A", string.Empty},
                                                   {"1C", "1N", "2A-2B-2C-2A", string.Empty},

                                                   {"1A", "1N", "3A-3B-3C-3A", string.Empty },
                                                   {"1B", "1N", "3A-3B-3C-3A", string.Empty },
                                                   {"1C", "1N", "3A-3B-3C-3A", string.Empty },

                                               {"2A", "2B", "3A-3B-3C-3A", string.Empty },
                                                   {"2B", "2C", "3A-3B-3C-3A", string.Empty },

                                                   {"2C", "2A", "3A-3B-3C-3A", string.Empty },
                            }
                },

                  {
                     new Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>(EConfiguration.Y_D_D, ETransformerConfigGroup.Standard, ENumPhases.Three),
                            new string[,] {
                                                     {"1A", "1N", string.Empty, string.Empty },
                                                     {"1B", "1N", string.Empty, string.Empty },
                                                     {"1C", "1N", string.Empty, string.Empty },

                                                     {"2A", "2B", string.Empty, string.Empty },
                                                     {"2B", "2C", string.Empty, string.Empty },
                                                     {"2C", "2A", string.Empty, string.Empty },
                                                   {"3A", "3B", string.Empty, string.Empty   },
                                                   {"3B", "3C", string.Empty, string.Empty    },
                                                   {"3C", "3A", string.Empty, string.Empty },

                                                   {"1A", "1N", "2A-2B-2C-2A", string.Empty},
                                                   {"1B", "1N", "2A-2B-2C-2A", string.Empty},
                                                   {"1C", "1N", "2A-2B-2C-2A", string.Empty},

                                                   {"1A", "1N", "3A-3B-3C-3A", string.Empty },
                                                   {"1B", "1N", "3A-3B-3C-3A", string.Empty },
                                                   {"1C", "1N", "3A-3B-3C-3A", string.Empty },

                                                   {"2A", "2B", "3A-3B-3C-3A", string.Empty },
                                                   {"2B", "2C", "3A-3B-3C-3A", string.Empty },
                                                   {"2C", "2A", "3A-3B-3C-3A", string.Empty },
                            }
                },

                #endregion

                #region Standard_DeltaTertiary_1_Corner_Accessible
                {
                     new Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>(EConfiguration.Y_Y_D, ETransformerConfigGroup.Standard_DeltaTertiary_1_Corner_Accessible, ENumPhases.Three),
                            new string[,] {
                                                     {"1A", "1N", "3A-3B", SR.Unground("3A-3B") },
                                                     {"1B", "1N", "3A-3B", SR.Unground("3A-3B") },
                                                     {"1C", "1N", "3A-3B", SR.Unground("3A-3B") },

                                                     {"2A", "2N", "3A-3B", SR.Unground("3A-3B") },
                                                     {"2B", "2N", "3A-3B", SR.Unground("3A-3B") },
                                                     {"2C", "2N", "3A-3B", SR.Unground("3A-3B") },

                                                     {"3A", "3B", string.Empty, string.Empty   },

                                                         {"1A", "1N", "2A-2B-2C-2A; 3A-3B", SR.Unground("3A-3B")},
                                                     {"1B", "1N", "2A-2B-2C-2A; 3A-3B", SR.Unground("3A-3B")},
                                                     {"1C", "1N", "2A-2B-2C-2A; 3A-3B", SR.Unground("3A-3B")},



                            }
                },
                #endregion

                #region AutoTransformer_DeltaTertiary_1_Corner_Accessible

                {
                     new Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>(EConfiguration.Y_Y_D, ETransformerConfigGroup.AutoTransformer_DeltaTertiary_1_Corner_Accessible, ENumPhases.Three),
                            new string[,] {
                                                     {"1A", "2A", "3A-3B", SR.Unground("3A-3B") },
                                                     {"1B", "2B", "3A-3B", SR.Unground("3A-3B") },
                                                     {"1C", "2C", "3A-3B", SR.Unground("3A-3B") },

                                                     {"2A", "1N", "3A-3B", SR.Unground("3A-3B") },
                                                     {"2B", "1N", "3A-3B", SR.Unground("3A-3B") },
                                                     {"2C", "1N", "3A-3B", SR.Unground("3A-3B") },

                                                   {"3A", "3B", string.Empty, string.Empty   },

                                                     {"1A", "1N", "2A-2B-2C-2A; 3A-3B", SR.Unground("3A-3B")},
                                                     {"1B", "1N", "2A-2B-2C-2A; 3A-3B", SR.Unground("3A-3B")},
                                                     {"1C", "1N", "2A-2B-2C-2A; 3A-3B", SR.Unground("3A-3B")},


                            }
                },
                #endregion
};


        /// <summary>
        /// This defaults to IEEE so that a test created by the parameterless constructor, for
        /// example by Copy, has a defined plan before a value is assigned.
        /// </summary>
        public ESFRA_StdTestPlan TestPlanStandard { get; set; } = ESFRA_StdTestPlan.IEEE;


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="eSFRAStd"></param>
        public SFRAStandardTest(ESFRA_StdTestPlan eSFRAStd)
        {
            // This only records the plan. Leads and shorts are set by the caller, as
            // IntializeSFRAStandardTestList does.
            TestPlanStandard = eSFRAStd;
        }

        /// <summary>
        /// The parameterless constructor assigns nothing in this class, so TestPlanStandard keeps
        /// its IEEE initializer value. Copy relies on that and overwrites the plan straight away. A
        /// caller that uses this constructor directly for an IEC test must assign TestPlanStandard
        /// itself; otherwise the test carries IEEE as its plan while its leads hold labels such as
        /// 1R or 2U.
        /// </summary>
        public SFRAStandardTest()
        {
        }

        /// <summary>
        /// Copy full sfraStandardtest
        /// </summary>
        /// <param name="oModel"></param>
        /// <param name="bIncludeResults"></param>
        /// <returns></returns>
        public SFRAStandardTest Copy(DataModel oModel, bool bIncludeResults)
        {
            // The new instance starts with the default IEEE plan. The plan is set explicitly below
            // so that IEC tests keep their own plan after copying.
            SFRAStandardTest cNewStandardTest = new SFRAStandardTest();

            //Base Copy
            BaseCopy(cNewStandardTest, oModel, bIncludeResults);

            //Copy
            cNewStandardTest.TestPlanStandard = TestPlanStandard;

            // The returned object is a new instance, separate from this one. Within this class
            // only TestPlanStandard is assigned after BaseCopy; every other value on the copy
            // comes from BaseCopy, which receives oModel and bIncludeResults unchanged. Because
            // the plan is assigned last, the copy ends up with the source's plan no matter what
            // happened earlier in the method.
            return cNewStandardTest;
        }

        /// <summary>
        /// This builds the standard test list for the model's apparatus and nameplate in the
        /// requested label scheme. It returns an empty list when the apparatus type is unsupported
        /// or no layout matches.
        /// </summary>
        public static List<SFRAStandardTest> IntializeSFRAStandardTestList(DataModel oModel, ESFRA_StdTestPlan eStdTestPlan)
        {
            // The result list is created first so that each early exit below can return it empty.
            // Callers get an empty list, not null, for an unsupported apparatus, an unknown plan
            // or a key with no layout. On success it holds one test per layout row; for example, a
            // three-phase D_Y two-winding transformer gives nine tests.
            List<SFRAStandardTest> cSFRAStandardtestList = new List<SFRAStandardTest>();
            // eConfig starts as Undefined and is replaced only for the three groups checked after
            // the switch. For AutoTransformer_WO_Tertiary and AutoTransformer_Tertiary it stays
            // Undefined, which is the value their IEEE keys carry. So an autotransformer's
            // nameplate configuration has no effect on the chosen layout unless the unit qualifies
            // for the delta one-corner group.
            EConfiguration eConfig = EConfiguration.Undefined;
            // Undefined serves as the "not supported" marker. Only the switch below moves the
            // group away from it, and the check after the switch returns early while it is still
            // Undefined. A new apparatus type therefore produces no tests until it has its own
            // case here and matching rows in the tables.
            ETransformerConfigGroup eTransformerConfigGroup = ETransformerConfigGroup.Undefined;

            // The config group is decided first because it controls two later steps: whether
            // eConfig is read from the nameplate, and which table rows can match. Every case
            // except the default sets a group. The two tertiary cases also read the nameplate
            // winding subtype and configuration, so the nameplate must already be filled in when
            // this method runs.
            switch (oModel.ApparatusType)
            {
                // An autotransformer without a tertiary needs no nameplate check here, because its
                // IEEE layouts exist for both single and three phases with configuration
                // Undefined. The three-phase IEEE layout has nine rows: three H-to-X tests, three
                // X-to-H0 tests, and three H-to-H0 tests with the X bushings shorted in a ring.
                case EApparatus.AutotransformerWithoutTertiary:
                    // The single-phase IEEE layout for this group has three rows: H1 to X1, X1 to
                    // H0, and H1 to H0 with X1-H0 shorted.
                    eTransformerConfigGroup = ETransformerConfigGroup.AutoTransformer_WO_Tertiary;

                    // Leaving the switch here keeps eConfig at Undefined, which is the
                    // configuration the AutoTransformer_WO_Tertiary keys are stored under.
                    break;
                // An autotransformer with a tertiary chooses between two groups from nameplate
                // data, so this case reads the nameplate before the general TransformerNameplate
                // cast further down. The && means the configuration is read only after the subtype
                // matches. Both casts view the same nameplate object through two types.
                case EApparatus.AutotransformerWithTertiary:
                    // The one-corner-accessible delta tertiary layout exists only for Y_Y_D. Any
                    // other tertiary sub-type or configuration falls back to the general tertiary
                    // group. This assumes the nameplate is an AutoTransformerNameplate; if it is
                    // not, the "as" cast gives null and the member access throws.
                    if ((oModel.Nameplate as AutoTransformerNameplate).TVWindingDetails.WindingSubType == EWindingSubType.Delta_OneCornerAccessible && (oModel.Nameplate as TransformerNameplate).Configuration == EConfiguration.Y_Y_D)
                    {
                        // This group has one layout per table, keyed on Y_Y_D and three phases,
                        // with ten rows in each. Six rows measure a lead pair while the tertiary
                        // corner pair is shorted, one row tests across that corner pair itself,
                        // and three rows ring the second winding as well as shorting the corner
                        // pair. A single-phase nameplate that reaches this line finds no key and
                        // yields an empty list.
                        eTransformerConfigGroup = ETransformerConfigGroup.AutoTransformer_DeltaTertiary_1_Corner_Accessible;
                    }
                    else
                    {
                        // The general tertiary group is keyed with configuration Undefined in the
                        // IEEE table. It has six rows for single phase and eighteen for three
                        // phase, covering H-to-X, X-to-H0 and tertiary-to-tertiary tests before
                        // the shorted variants. No IEC row uses this group, so the R/S/T, U/V/W
                        // and A/B/C plans produce no tests for it.
                        eTransformerConfigGroup = ETransformerConfigGroup.AutoTransformer_Tertiary;
                    }

                    // After this break eConfig stays Undefined for the general tertiary group. For
                    // the one-corner group it is read from the nameplate later, because only that
                    // group's keys name Y_Y_D.
                    break;
                // Three-winding transformers use Standard layouts keyed by their own
                // configuration, such as D_Y_D or Y_Y_Y, unless the tertiary is a delta with one
                // corner accessible. The nameplate is read as a ThreeWindingNameplate for the
                // winding details and as a TransformerNameplate for the configuration; both casts
                // refer to the same object.
                case EApparatus.ThreeWindingTransformer:
                    // This is the same rule for three-winding transformers. Only a Y_Y_D unit with
                    // a delta tertiary that has one corner accessible gets the reduced layout,
                    // where the tertiary corner pair is shorted and left ungrounded. This requires
                    // a ThreeWindingNameplate.
                    if ((oModel.Nameplate as ThreeWindingNameplate).TVWindingDetails.WindingSubType == EWindingSubType.Delta_OneCornerAccessible && (oModel.Nameplate as TransformerNameplate).Configuration == EConfiguration.Y_Y_D)
                    {
                        // The reduced three-winding layout exists in both tables only for Y_Y_D
                        // with three phases, with ten rows each. In IEC labels its first row is 1A
                        // to 1N with 3A-3B shorted. Its fourth column, and that of the
                        // autotransformer one-corner group, is the only place in the tables where
                        // non-empty text appears, and that text comes from SR.Unground.
                        eTransformerConfigGroup = ETransformerConfigGroup.Standard_DeltaTertiary_1_Corner_Accessible;
                    }
                    else
                    {
                        // Under the Standard group, each of the eight three-winding configurations
                        // in the tables (D_D_D, D_D_Y, D_Y_D, D_Y_Y, Y_Y_Y, Y_Y_D, Y_D_Y, Y_D_D)
                        // has eighteen rows. Nine are open-circuit tests, one per phase of each
                        // winding. The other nine short one other winding in a ring. A
                        // configuration and phase-count pair with no key, such as D_D_D with one
                        // phase, gives an empty list.
                        eTransformerConfigGroup = ETransformerConfigGroup.Standard;
                    }
                    // Standard is one of the groups whose key uses the real configuration, so
                    // after this break eConfig is taken from the nameplate.
                    break;
                // Two-winding transformers always map to Standard, with no subtype check. The
                // matching keys are D_Y, Y_D, D_D and Y_Y with three phases (nine rows each), and
                // SINGLE with either one phase (three rows) or three phases (six rows).
                case EApparatus.TwoWindingTransformer:
                    // For example, a three-phase Y_Y nameplate produces the key (Y_Y, Standard,
                    // Three). Under IEEE its first row is H1 to H0 with nothing shorted, and its
                    // seventh row is H1 to H0 with X1-X2-X3-X1 shorted.
                    eTransformerConfigGroup = ETransformerConfigGroup.Standard;
                    // The two-winding path continues to the nameplate cast and reads both
                    // Configuration and Phases from it.
                    break;
                // Any apparatus type without a case above keeps the group at Undefined. No
                // nameplate cast is attempted for it, so a model of such a type returns before any
                // code that needs a transformer nameplate.
                default:
                    break;
            }

            // Apparatus types not listed above leave the group as Undefined. They get an empty
            // list rather than an exception, so callers must handle zero tests.
            if (eTransformerConfigGroup == ETransformerConfigGroup.Undefined)
            {
                // This return happens before the direct TransformerNameplate cast, so an
                // unsupported apparatus never reaches that cast.
                return cSFRAStandardtestList;
            }

            // This is a direct cast, unlike the "as" casts above. A nameplate that is not a
            // TransformerNameplate throws InvalidCastException instead of yielding null.
            var cNamePlate = (TransformerNameplate)oModel.Nameplate;

            // The phase count is the third part of the key. It chooses between entries such as
            // (SINGLE, Standard, Single) with three rows and (SINGLE, Standard, Three) with six
            // rows. A phase value with no key for the chosen configuration and group ends with an
            // empty list.
            var ePhases = cNamePlate.Phases;

            // Only these groups key their layouts on the nameplate configuration. Plain
            // autotransformers with or without a tertiary leave eConfig as Undefined, matching
            // their layout keys, which use EConfiguration.Undefined. If eConfig were set for those
            // groups, the lookup would miss and no tests would be produced.
            if (eTransformerConfigGroup == ETransformerConfigGroup.Standard || eTransformerConfigGroup == ETransformerConfigGroup.Standard_DeltaTertiary_1_Corner_Accessible || eTransformerConfigGroup == ETransformerConfigGroup.AutoTransformer_DeltaTertiary_1_Corner_Accessible)
            {
                // For example, a three-winding unit with a delta one-corner tertiary and
                // configuration Y_Y_D arrives here with group
                // Standard_DeltaTertiary_1_Corner_Accessible. With three phases on the nameplate,
                // the key becomes (Y_Y_D, Standard_DeltaTertiary_1_Corner_Accessible, Three),
                // which selects the ten-row layout.
                eConfig = cNamePlate.Configuration;
            }

            // cTestConfigs starts as a 0 by 0 array instead of null. The Length check after the
            // plan switch can then cover both an unknown plan and a missing key without a separate
            // null test. Each successful branch replaces it with either a table array or a
            // relabelled copy.
            string[,] cTestConfigs = new string[0, 0];



            #region for IEEE and IEC_abc
            // The plan selects the label table. IEEE reads the H/X/Y table, while the three IEC
            // plans all read the same 1A/1N-style table and differ only in whether and how the
            // phase letters are rewritten. Every branch calls ContainsKey before the indexer, so a
            // missing key leaves cTestConfigs empty instead of throwing KeyNotFoundException.
            switch (eStdTestPlan)
            {
                // IEEE labels are used as stored, so this branch makes no copy and runs no
                // substitution.
                case ESFRA_StdTestPlan.IEEE:
                    // Tuple compares its items by value, so a new Tuple built from the same three
                    // enum values finds the entry created in the static initializer. Both tables
                    // are filled by collection initializers that call Add. Adding a second row set
                    // under an existing key would therefore throw during static initialization,
                    // which makes the class unusable from then on.
                    if (SFRA_IEEE_Layouts.ContainsKey(new Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>(eConfig, eTransformerConfigGroup, ePhases)))
                    {
                        // The IEEE branch also uses the shared static array directly. Like
                        // IEC_abc, it must stay read-only here.
                        cTestConfigs = SFRA_IEEE_Layouts[new Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>(eConfig, eTransformerConfigGroup, ePhases)];
                    }

                    // The IEEE branch leaves cTestConfigs pointing into SFRA_IEEE_Layouts. The row
                    // loop below only reads cells, so the table keeps its content.
                    break;
                // IEC_rst starts from the A/B/C table and turns A, B and C into R, S and T. It
                // uses the same lookup key as IEC_abc, so both plans produce the same number of
                // tests in the same order, and only the phase letters differ.
                case ESFRA_StdTestPlan.IEC_rst:
                    if (SFRA_IEC_ABC_Layouts.ContainsKey(new Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>(eConfig, eTransformerConfigGroup, ePhases)))
                    {
                        // This second lookup uses an equal key, so it returns the array that
                        // ContainsKey just confirmed. That array belongs to the static table and
                        // is used here only as the source for the copy that follows.
                        var cIEC_rst_Base = SFRA_IEC_ABC_Layouts[new Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>(eConfig, eTransformerConfigGroup, ePhases)];
                        // Both dimensions are kept from the source. In practice every layout has 4
                        // columns, so the column indices 0 to 3 used below are always valid.
                        cTestConfigs = new string[cIEC_rst_Base.GetLength(0), cIEC_rst_Base.GetLength(1)];
                        // Array.Copy flattens a rectangular string[,] in row-major order, so one
                        // call duplicates every cell into the same-shaped array. The copy is
                        // required: IECSubstituteBushingIDs rewrites cells in place, and working
                        // on the shared static layout would change the labels for every later call
                        // in the process.
                        Array.Copy(cIEC_rst_Base, cTestConfigs, cTestConfigs.Length);
                        // This turns the "1A/1B/1C" style IEC labels into R/S/T letters on the
                        // copy. For example, "1A" becomes "1R" and "2A-2B-2C-2A" becomes
                        // "2R-2S-2T-2R". Winding numbers and the "N" neutral are left alone, so
                        // "1N" stays "1N".
                        IECSubstituteBushingIDs(cTestConfigs, new char[] { 'R', 'S', 'T' });
                    }
                    // When the key is missing, this branch ends with the 0 by 0 array still in
                    // place, and the method returns an empty list below.
                    break;

                // IEC_uvw repeats the IEC_rst steps with the substitution letters U, V and W. For
                // example, on the Y_Y_D Standard_DeltaTertiary_1_Corner_Accessible layout the row
                // {"1A", "1N", "2A-2B-2C-2A; 3A-3B", ...} becomes {"1U", "1N", "2U-2V-2W-2U;
                // 3U-3V", ...}.
                case ESFRA_StdTestPlan.IEC_uvw:
                    // The key is built exactly as in the other branches. When it is absent, the
                    // branch adds nothing and the method returns an empty list.
                    if (SFRA_IEC_ABC_Layouts.ContainsKey(new Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>(eConfig, eTransformerConfigGroup, ePhases)))
                    {
                        // This is the shared base array. In this method it is never passed to
                        // IECSubstituteBushingIDs itself; only the copy made next is.
                        var cIEC_uvw_Base = SFRA_IEC_ABC_Layouts[new Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>(eConfig, eTransformerConfigGroup, ePhases)];
                        // The copy has the base array's row count and its four columns. For a
                        // three-winding layout that is 18 by 4, so the Array.Copy below moves all
                        // 72 cells.
                        cTestConfigs = new string[cIEC_uvw_Base.GetLength(0), cIEC_uvw_Base.GetLength(1)];
                        // This is the same defensive copy as the R/S/T branch, for the same
                        // reason: the substitution changes the array in place.
                        Array.Copy(cIEC_uvw_Base, cTestConfigs, cTestConfigs.Length);
                        // This branch relabels A/B/C as U/V/W. For example, "3A-3B" becomes
                        // "3U-3V".
                        IECSubstituteBushingIDs(cTestConfigs, new char[] { 'U', 'V', 'W' });
                    }
                    // Outside this branch, the U/V/W copy is reachable only through cTestConfigs,
                    // and it is discarded once the loop below has read it.
                    break;
                // IEC_abc uses the table labels as written, such as 1A, 2N and 3A-3B-3C-3A, so it
                // needs no substitution pass.
                case ESFRA_StdTestPlan.IEC_abc:
                    // Same lookup pattern as the other branches: a missing key leaves cTestConfigs
                    // at 0 by 0.
                    if (SFRA_IEC_ABC_Layouts.ContainsKey(new Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>(eConfig, eTransformerConfigGroup, ePhases)))
                    {
                        // IEC_abc returns the shared static array itself, with no copy. This is
                        // fine while it is only read in the loop below, but any in-place edit to
                        // cTestConfigs in this branch would change the layout table for all later
                        // callers.
                        cTestConfigs = SFRA_IEC_ABC_Layouts[new Tuple<EConfiguration, ETransformerConfigGroup, ENumPhases>(eConfig, eTransformerConfigGroup, ePhases)];
                    }
                    // After this break cTestConfigs is either the shared IEC array or still the
                    // empty 0 by 0 array.
                    break;

                // A plan value not handled above skips every lookup. The 0 by 0 array then makes
                // the method return an empty list rather than throw.
                default:
                    break;
            }

            // An unknown plan, or a key with no layout (for example, IEC for an autotransformer
            // without a tertiary, which has no IEC entry), leaves the 0x0 array in place. In that
            // case the result is an empty list.
            if (cTestConfigs.Length == 0)
            {
                // This exit comes after the nameplate cast, so a model that reaches it does have a
                // TransformerNameplate even though it gets no tests.
                return cSFRAStandardtestList;
            }
            #endregion



            // The tap changer lists are fetched once, before the row loop, and reused for every
            // test. The model is therefore queried twice in total, however many rows the layout
            // has.
            List<TapChangerNameplate> cHvTapChangerNameplates = oModel.GetTapChangerListByWinding(EWinding.High);
            // An empty list here simply adds no low-winding references. A model without tap
            // changers gives tests to which this method adds no references.
            List<TapChangerNameplate> cLvTapChangerNameplates = oModel.GetTapChangerListByWinding(EWinding.Low);

            // Each layout row becomes one test, kept in table order. Column 0 is the red lead,
            // column 1 the black lead, column 2 the shorted bushings, and column 3 the ground
            // note. Multiple shorting groups within one cell are separated by "; ".
            for (int i = 0; i <= cTestConfigs.GetUpperBound(0); i++)
            {
                // Each test stores the plan that produced it, so the labels in RedLead and
                // BlackLead can be read against the right naming scheme.
                SFRAStandardTest cSFRAStandardTest = new SFRAStandardTest(eStdTestPlan);
                // The loop stops at GetUpperBound(0), which is the last row index, so a ten-row
                // delta-tertiary layout runs i from 0 to 9 and gives ten tests. Column 0 holds the
                // red lead; in IEEE Y_Y row 0 that is H1.
                cSFRAStandardTest.RedLead = cTestConfigs[i, 0];
                // Column 1 holds the black lead. It is the neutral (H0, X0, 1N, 2N) for wye
                // windings and the previous phase bushing for delta windings, for example H3 when
                // the red lead is H1 on D_Y.
                cSFRAStandardTest.BlackLead = cTestConfigs[i, 1];
                // Shorted receives the jumper text as a single string, for example "X1-X2-X3-X1;
                // Y1-Y2". It is copied without parsing and is string.Empty on rows with nothing
                // shorted.
                cSFRAStandardTest.Shorted = cTestConfigs[i, 2];
                // Grounded is string.Empty on every row except those of the two delta one-corner
                // groups, where it holds SR.Unground text for the tertiary corner pair.
                cSFRAStandardTest.Grounded = cTestConfigs[i, 3];

                // High-winding tap changers are added before low-winding ones, and every test gets
                // the same reference list. Tap changers on other windings are not referenced.
                foreach (List<TapChangerNameplate> cTapChangerNameplates in new List<TapChangerNameplate>[] { cHvTapChangerNameplates, cLvTapChangerNameplates })
                {
                    // For example, with one high-winding LTC and one low-winding tap changer of
                    // another type, each test receives two references in that order: the LTC at
                    // step 0, then the other at its StepsUp value.
                    foreach (TapChangerNameplate cTapChangerNameplate in cTapChangerNameplates)
                    {
                        // Non-LTC tap changers are recorded at their StepsUp value. LTCs are
                        // recorded at step 0 instead.
                        var iStep = cTapChangerNameplate.StepsUp;
                        // The type is checked for each tap changer, so one winding can mix LTC and
                        // non-LTC entries, and each entry gets its own step rule.
                        if (cTapChangerNameplate.TapChangerType == ETapChangerType.LTC)
                        {
                            // For example, an LTC whose StepsUp is 16 is still referenced at step
                            // 0.
                            iStep = 0;
                        }

                        // A new reference is built for every pair of test and tap changer,
                        // carrying the nameplate Id, the chosen step and the type. A nine-row D_Y
                        // layout with two tap changers therefore creates 18 references, and
                        // changing one test's reference does not change another test's.
                        TapChangerRefFields cTapChangerRefFields = new TapChangerRefFields(cTapChangerNameplate.Id, iStep, cTapChangerNameplate.TapChangerType);
                        // Entries are appended in foreach order: all high-winding tap changers in
                        // the order GetTapChangerListByWinding returned them, then all low-winding
                        // ones.
                        cSFRAStandardTest.TapChangers.References.Add(cTapChangerRefFields);
                    }
                }


                // Tests are added in row order, so a test's index in the list matches its layout
                // row index.
                cSFRAStandardtestList.Add(cSFRAStandardTest);
            }

            // The returned count equals the layout row count, for example 18 for a three-phase
            // Y_Y_D three-winding Standard unit, or 3 for a single-phase SINGLE two-winding unit.
            return cSFRAStandardtestList;
        }

        /// <summary>
        /// substitutes bushings IDs for the ones given.
        /// </summary>
        /// <param name="cTestRows"></param>
        /// <param name="cSubstitutions"></param>
        private static void IECSubstituteBushingIDs(string[,] cTestRows, char[] cSubstitutions)
        {
            // Every cell is rewritten, including the shorted and ground columns, so jumper chains
            // and SR.Unground text are relabelled too. Any upper-case A, B or C in the ground
            // text, including localized words from SR.Unground, would also be substituted. A null
            // cell would throw here, but every layout row fills all four columns with a label or
            // string.Empty.
            for (int i = 0; i < cTestRows.GetLength(0); i++)
            {
                // GetLength(1) is 4 for every layout, so the red lead, black lead, shorted and
                // ground cells are all visited. No cell depends on another, so the visiting order
                // does not change the result. cSubstitutions must hold at least three characters,
                // because indices 0 to 2 are read; any further characters are ignored.
                for (int j = 0; j < cTestRows.GetLength(1); j++)
                {
                    // The replacements run A, then B, then C, and each one only targets its own
                    // letter. This is correct only while no substitution letter is itself A, B or
                    // C; a set such as {'B', ...} would have its output rewritten by the next
                    // step.
                    cTestRows[i, j] = cTestRows[i, j].Replace('A', cSubstitutions[0]);
                    // Each Replace returns a new string, so the cell has to be reassigned. Calling
                    // Replace without storing its result would leave the array unchanged.
                    cTestRows[i, j] = cTestRows[i, j].Replace('B', cSubstitutions[1]);
                    // A worked example with R/S/T: "1C" passes the A and B steps unchanged and
                    // becomes "1T" here, while "3C-3A" becomes "3C-3R" after the A step and
                    // "3T-3R" after this one. Cells with no A, B or C, such as "1N" or
                    // string.Empty, come out equal to their input.
                    cTestRows[i, j] = cTestRows[i, j].Replace('C', cSubstitutions[2]);
                }
            }
        }
    }
}

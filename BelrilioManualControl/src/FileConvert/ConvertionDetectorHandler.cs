/*
 * Works out, from a measurement file's token lines, which measurement objects it holds, which test
 * mode applies, and which nameplate and test-condition values to copy into theFile. Execute keeps
 * the header date and time and, once auto test-mode rules exist, matches sweep labels against
 * them. HandleDirective checks directive lines against every detector in the static
 * ConvertionTable, collecting objects and test-mode rules. HandleAssign copies values only for
 * conversions whose objects were already collected. State is shared through the public fields, so
 * directive lines must come before the assign lines that depend on them.
 */
using Belrilio.Parser.Data;
using Belrilio300.DataTypes;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace Belrilio.ManualControl.FileConvert
{
	class ConvertionDetectorHandler : DataHandler
	{
		/// <summary>
		/// Receives the values copied by sequence and nameplate assigns; it must be set before
		/// HandleAssign meets one of those.
		/// </summary>
		public BelrilioFile theFile;

		/// <summary>
		/// Objects found by directives, kept unique by Type; HandleAssign skips conversions whose
		/// objects are not in this list.
		/// </summary>
		public List<MeasurementObject> testObjects = new List<MeasurementObject>();
		/// <summary>
		/// Raw header strings with quotes removed; the dateTime property parses them.
		/// </summary>
		public string date = string.Empty;
		public string time = string.Empty;

		/// <summary>
		/// Sweep labels seen since the last auto test-mode assign was added; they accumulate, so
		/// one map can be satisfied across several property lines.
		/// </summary>
		public List<string> labels = new List<string>();
		/// <summary>
		/// Auto test-mode rules gathered from directives; nothing in this class removes entries,
		/// and sweep label matching only runs when the list is not empty.
		/// </summary>
		public List<TestModeAutoAssign> autoTestModes = new List<TestModeAutoAssign>();
		/// <summary>
		/// The last writer wins, whether a directive, an assign or a sweep label match.
		/// </summary>
		public string testMode = "";

		public ConvertionDetectorHandler(IMeasurement measHandler)
			: base(measHandler)
		{

		}

		public override void Execute(string[] tokenList)
		{
			base.Execute(tokenList);

			//Parse Date and Time string
			if (mSection.Equals("header", StringComparison.CurrentCultureIgnoreCase))
			{
				// Only lines of exactly three tokens count; the value is taken from the third
				// token and the second is not checked.
				if (tokenList.Length == 3)
				{
					if (tokenList[0].Equals("date", StringComparison.CurrentCultureIgnoreCase))
					{
						date = RemoveQuotes(tokenList[2]);
					}
					else if (tokenList[0].Equals("time", StringComparison.CurrentCultureIgnoreCase))
					{
						time = RemoveQuotes(tokenList[2]);
					}
				}
			}

			//We are handling the data-section so parse as data-section
			if (mSection.Equals("data", StringComparison.CurrentCultureIgnoreCase))
			{
				//Parse as property

				if (tokenList[0].ToLower() == "property" && autoTestModes.Count > 0)
				{
					if (NrOfArguments(tokenList) != 4)
						throw new Exception("IDS_ERR_WRONG_ARG");

					// Tokens 3, 4 and 5 are read as section, property name and value; the property
					// name is not checked.
					String sect = RemoveQuotes(tokenList[3]);
					String prop = tokenList[4];
					String val = RemoveQuotes(tokenList[5]);

					if (sect.Equals("sweeplabel", StringComparison.CurrentCultureIgnoreCase))
					{
						labels.Add(val);

						foreach (TestModeAutoAssign assign in autoTestModes)
						{
							foreach (TestModeMap map in assign.ModeMap)
							{
								// Each map label counts once when any seen label matches it, so
								// repeated sweep labels cannot stand in for a missing one.
								int match = 0;

								foreach (string label in map.Labels)
								{
									foreach (string tkn in labels)
									{
										if (tkn.Equals(label, map.IgnoreCase ? StringComparison.InvariantCultureIgnoreCase : StringComparison.InvariantCulture))
										{
											match++;
											break;
										}
									}
								}

								// Every fully matched map sets testMode, so when several match,
								// the last one in ModeMap order and rule order wins. Example: map
								// label "A,B" with lines A then B gives match 1 of 2 after A, then
								// 2 of 2 after B, and the mode is set.
								if (match == map.Labels.Length)
									testMode = map.TestMode;
							}
						}

					}
				}
			}
		}

		/// <summary>
		/// For each conversion, a directive detector matches when the token at VariableIndex equals
		/// Variable and the token at ValueIndex passes Function against Value, both ignoring case.
		/// </summary>
		protected override void HandleDirective(string[] tokenList)
		{
			//Which test objects
			foreach (Convertion convertion in ConvertionTable.ConversionTable)
			{
				// Object names collected for this conversion; they are expanded and added to
				// testObjects after all its detectors are checked.
				List<string> removeList = new List<string>();

				foreach (Detector detector in convertion.Detectors)
				{
					if (detector is DetectorString)
					{
						DetectorString strDetector = detector as DetectorString;

						if (strDetector.Type == DetectorType.Directive)
						{
							// Detectors whose indexes lie past the end of this line are skipped
							// instead of throwing.
							if ((strDetector.VariableIndex >= tokenList.Length) || (strDetector.ValueIndex >= tokenList.Length))
								continue;

							if (strDetector.Variable.Equals(tokenList[(int)strDetector.VariableIndex], StringComparison.InvariantCultureIgnoreCase))
							{
								string toCompare = HasQuotes(tokenList[(int)strDetector.ValueIndex]) ? RemoveQuotes(tokenList[(int)strDetector.ValueIndex]) : tokenList[(int)strDetector.ValueIndex];

								// A continue in a case moves on to the next detector; a Function
								// value not listed here applies no value test.
								switch (strDetector.Function)
								{
									case DetectFunction.Equals:
										if (!toCompare.Equals(strDetector.Value, StringComparison.InvariantCultureIgnoreCase))
											continue;
										break;
									case DetectFunction.StartsWith:
										if (!toCompare.StartsWith(strDetector.Value, StringComparison.InvariantCultureIgnoreCase))
											continue;
										break;

									case DetectFunction.EndsWith:
										if (!toCompare.EndsWith(strDetector.Value, StringComparison.InvariantCultureIgnoreCase))
											continue;
										break;
								}

								//We have an object - see if we should add it
								if (strDetector.AddObject)
								{
									// An empty obj attribute means the conversion's own object
									// list is used; otherwise the detector's comma-separated list.
									removeList.AddRange(string.IsNullOrEmpty(strDetector.Object) ? convertion.TestObjects : strDetector.Objects);
								}

								if (strDetector.Assigns != null)
								{
									//get the assigns
									foreach (Assign assign in strDetector.Assigns)
									{
										if (assign is TestModeAssign)
										{
											testMode = (assign as TestModeAssign).Mode;
										}
										else if (assign is TestModeAutoAssign)
										{
											// Adding an auto rule restarts label collection, and
											// its Default holds until sweep labels fully match one
											// of its maps.
											labels.Clear();
											autoTestModes.Add(assign as TestModeAutoAssign);
											testMode = (assign as TestModeAutoAssign).Default;
										}
									}
								}
							}
						}
					}
				}

				if (removeList.Count > 0)
				{
					foreach (string name in removeList)
						AppendObject(MeasurementObject.ObjectsForSkin(MeasurementObject.ObjectFromType(name), MeasurementType.Skin));
				}
			}
		}

		private void AppendObject(MeasurementObject[] objects)
		{
			foreach (MeasurementObject mo in objects)
			{
				// Objects whose Type is already present are dropped, so repeated directives do not
				// add duplicates.
				if (testObjects.Find(m => mo.Type.Equals(m.Type)) == null)
					testObjects.Add(mo);
			}
		}

		/// <summary>
		/// Unlike directives, the token at VariableIndex is tested against Variable with Function,
		/// and the token at ValueIndex is copied rather than compared.
		/// </summary>
		protected override void HandleAssign(string[] tokenList)
		{
			//Which test objects
			foreach (Convertion convertion in ConvertionTable.ConversionTable)
			{
				// A conversion whose first object name is empty applies to every file; otherwise
				// at least one of its objects must already be collected. Example: object "X,Y"
				// runs if X or Y was found.
				if ((convertion.TestObjects[0].Length > 0) && !TestObjectsExists(convertion.TestObjects))
					continue;

				foreach (Detector detector in convertion.Detectors)
				{
					if (detector is DetectorStringCopy)
					{
						DetectorStringCopy strDetector = detector as DetectorStringCopy;

						if ((strDetector.Type == DetectorType.Assign) && (strDetector.VariableIndex < tokenList.Length) && (strDetector.ValueIndex < tokenList.Length))
						{
							switch (strDetector.Function)
							{
								case DetectFunction.Equals:
									if (!tokenList[(int)strDetector.VariableIndex].Equals(strDetector.Variable, StringComparison.InvariantCultureIgnoreCase))
										continue;
									break;
								case DetectFunction.StartsWith:
									if (!tokenList[(int)strDetector.VariableIndex].StartsWith(strDetector.Variable, StringComparison.InvariantCultureIgnoreCase))
										continue;
									break;

								case DetectFunction.EndsWith:
									if (!tokenList[(int)strDetector.VariableIndex].EndsWith(strDetector.Variable, StringComparison.InvariantCultureIgnoreCase))
										continue;
									break;
							}

							string assignVal = HasQuotes(tokenList[(int)strDetector.ValueIndex]) ? RemoveQuotes(tokenList[(int)strDetector.ValueIndex]) : tokenList[(int)strDetector.ValueIndex];

							if (strDetector.Assigns != null)
							{
								//get the assigns
								foreach (Assign assign in strDetector.Assigns)
								{
									if (assign is TestModeAssign)
									{
										// This uses the value with surrounding quotes removed, like
										// the values copied below.
										testMode = assignVal;
									}
									else if (assign is SequenceAssign)
									{
										SequenceAssign seqAssign = assign as SequenceAssign;

										if (seqAssign.Section == SequenceSection.TestConditions)
										{
											// Only the first property whose name matches Parameter
											// ignoring case is set: doubles accept a comma decimal
											// separator ("3,5" becomes 3.5), ints parse with the
											// invariant culture, and every other type gets the
											// string.
											PropertyInfo[] iPropInfo = theFile.TestObject.Sequence.TestConditions.GetType().GetProperties();

											foreach (PropertyInfo pInfo in iPropInfo)
											{
												if (pInfo.Name.Equals(seqAssign.Parameter, StringComparison.InvariantCultureIgnoreCase))
												{
													// A parse or set failure is swallowed and leaves the
													// property unchanged; either way the search stops at
													// the first matching name.
													try
													{
														if (pInfo.PropertyType == typeof(double))
															pInfo.SetValue(theFile.TestObject.Sequence.TestConditions, double.Parse(assignVal.Replace(',', '.'), CultureInfo.InvariantCulture), null);
														else if (pInfo.PropertyType == typeof(int))
															pInfo.SetValue(theFile.TestObject.Sequence.TestConditions, int.Parse(assignVal, CultureInfo.InvariantCulture), null);
														else
															pInfo.SetValue(theFile.TestObject.Sequence.TestConditions, assignVal, null);
														break;
													}
													catch
													{
														break;
													}
												}
											}
										}
									}
									else if (assign is NameplateAssign)
									{
										NameplateAssign nameAssign = assign as NameplateAssign;

										object nameObject = theFile.TestObject.Nameplate.GetSubNameplate(nameAssign.SubNameplate);

										// General falls back to the main nameplate when no sub
										// nameplate of that name exists; any other missing name is
										// created and stored, so later assigns reuse it.
										if ((nameObject == null) && (nameAssign.SubNameplate == "General"))
											nameObject = theFile.TestObject.Nameplate;
										else if (nameObject == null)
										{
											nameObject = AppCore.application.CreateSubNameplate(nameAssign.SubNameplate);
											theFile.TestObject.Nameplate.SubNameplates[nameAssign.SubNameplate] = nameObject as SubNameplate;
										}

										PropertyInfo[] iPropInfo = nameObject.GetType().GetProperties();

										// Same first-match reflection and parsing rules as for
										// test conditions.
										foreach (PropertyInfo pInfo in iPropInfo)
										{
											if (pInfo.Name.Equals(nameAssign.Parameter, StringComparison.InvariantCultureIgnoreCase))
											{
												try
												{
													if (pInfo.PropertyType == typeof(double))
														pInfo.SetValue(nameObject, double.Parse(assignVal.Replace(',', '.'), CultureInfo.InvariantCulture), null);
													else if (pInfo.PropertyType == typeof(int))
														pInfo.SetValue(nameObject, int.Parse(assignVal, CultureInfo.InvariantCulture), null);
													else
														pInfo.SetValue(nameObject, assignVal, null);
													break;
												}
												catch
												{
													break;
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// True as soon as any name is already collected; an empty array gives false.
		/// </summary>
		private bool TestObjectsExists(string[] p)
		{
			foreach (string srt in p)
			{
				if (TestObjectExists(srt))
					return true;
			}

			return false;
		}

		private bool TestObjectExists(string p)
		{
			// Type is compared exactly, with case sensitivity.
			return testObjects.Find(mo => mo.Type == p) == null ? false : true;
		}

		public DateTime dateTime
		{
			// The assigned value is ignored; clearing date and time makes the getter return
			// default(DateTime).
			set
			{
				date = string.Empty;
				time = string.Empty;
			}
			get
			{
				// The date must split on '-' into year, month and day and the time on ':' into
				// hour, minute and second; any other shape gives default(DateTime), while
				// non-numeric or out-of-range parts throw.
				string[] split = date.Split('-');
				string[] time1 = time.Split(':');

				if ((split.Length != 3) || (time1.Length != 3))
					return new DateTime();

				return new DateTime(int.Parse(split[0]), int.Parse(split[1]), int.Parse(split[2]), int.Parse(time1[0]), int.Parse(time1[1]), int.Parse(time1[2]));
			}
		}
	}
}

/*
 * Converts between rich text written in a small HTML-like tag set and the formatting runs stored
 * with a string. EncodeHtmlRuns walks the markup with a three-state machine and keeps a stack of
 * fonts for nested tags. For each stretch of text after a tag, it writes a four-byte run: the
 * character position in the tag-free text and the index fontTable gives for the current font.
 * ToHtml goes the other way, wrapping each run's slice of plain text in tags from BuildFontTags.
 * StripTags removes the tags to recover the plain text those positions count in.
 */
using Bytescout.XLS;
using Bytescout.XLS.Records;
using FontModel;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace BiffWriting
{
	internal class RichTextHtmlConverter
	{
		/// <summary>
		/// ReadText copies characters and ReadTag collects a tag's words. WhiteText handles the
		/// first character after a tag, where a new run can start.
		/// </summary>
		private enum State
		{
			ReadText,
			ReadTag,
			WhiteText
		}

		/// <summary>
		/// Font collection that turns fonts into run indices and run indices back into fonts.
		/// </summary>
		private FontList fontTable;

		public RichTextHtmlConverter (FontList fonttable)
		{
			this.fontTable = fonttable;
		}

		/// <summary>
		/// Returns only the runs, not the text; positions count characters outside tags, and text
		/// before the first tag gets no run. Example: for a&lt;b&gt;bc&lt;/b&gt;d the result is two
		/// runs, position 1 with the bold font's index and position 3 with the base font's index.
		/// </summary>
		public byte[] EncodeHtmlRuns (string text, FontDescriptor xff)
		{
			List<byte> list = new List<byte> ();
			RichTextHtmlConverter.State state = RichTextHtmlConverter.State.ReadText;
			FontDescriptor font = new FontDescriptor (xff);
            
			// Holds one font per open tag above the base font. Closing tags pop without comparing
			// names, so tags are expected to be balanced.
			Stack<FontDescriptor> stack = new Stack<FontDescriptor> ();
			stack.Push (new FontDescriptor (font, font.Font.Style));
			string text2 = "";
			bool flag = false;
			// Words of the tag being read: the name first, then each attribute as written, with
			// quotes dropped.
			List<string> list2 = new List<string> ();
			int num = 0;
			while (num < text.Length)
			{
				switch (state)
				{
					case RichTextHtmlConverter.State.ReadText:
						if (text [num] != '<')
						{
							text2 += text.Substring (num, 1);
						}
						else
						{
							state = RichTextHtmlConverter.State.ReadTag;
							list2.Clear ();
						}
						break;
					case RichTextHtmlConverter.State.ReadTag:
						if (text [num] != '>')
						{
							// Quotes toggle a flag, so a space inside a quoted value such as a
							// multi-word face name does not split the word.
							if (text [num] == '"')
							{
								flag = !flag;
							}
							else if (text [num] == ' ' && !flag)
							{
								list2.Add ("");
							}
							else
							{
								if (list2.Count == 0)
								{
									list2.Add ("");
								}
								list2 [list2.Count - 1] = list2 [list2.Count - 1] + text.Substring (num, 1);
							}
						}
						else
						{
							state = RichTextHtmlConverter.State.WhiteText;
							// Needs a non-empty tag; for <> the word list is empty and this index
							// throws.
							list2 [0] = list2 [0].ToLower ();
							switch (list2 [0])
							{
								case "b":
									// Style tags add to the current font rather than replacing it,
									// so <b><i> gives bold italic.
									font = new FontDescriptor (font, font.Font.Style | System.Drawing.FontStyle.Bold);
									break;
								case "i":
									font = new FontDescriptor (font, font.Font.Style | System.Drawing.FontStyle.Italic);
									break;
								case "s":
									font = new FontDescriptor (font, font.Font.Style | System.Drawing.FontStyle.Strikeout);
									break;
								case "u":
									// Only <u double> picks double underline; any other underline
									// tag is single.
									if (list2.Count > 1 && list2 [1] == "double")
									{
										font = new FontDescriptor (font, Bytescout.XLS.Constants.FontUnderlineStyle.Double);
									}
									else
									{
										font = new FontDescriptor (font, Bytescout.XLS.Constants.FontUnderlineStyle.Single);
									}
									break;
								case "sub":
									font = new FontDescriptor (font, Bytescout.XLS.Constants.FontEscapementType.Subscript);
									break;
								case "sup":
									font = new FontDescriptor (font, Bytescout.XLS.Constants.FontEscapementType.Superscript);
									break;
								case "font":
									if (list2.Count > 1)
									{
										for (int i = 1; i < list2.Count; i++)
										{

											string attribute = list2 [i];
											char[] array = new char[2];
											array [0] = '=';
											array [1] = ':';
											// Attributes split on '=' or ':', so size=12pt and
											// size:12pt read the same.
											string[] array2 = attribute.Split (array, StringSplitOptions.RemoveEmptyEntries);
											string key2;
											if ((key2 = array2 [0]) != null)
											{
												if (!(key2 == "color"))
												{
													if (!(key2 == "face"))
													{
														if (key2 == "size")
														{
															if (array2.Length > 1)
															{
																string text3 = null;
																// A pt suffix gives points directly; otherwise sizes
																// 2 to 7 map to 8, 10, 12, 16, 20 and 24, and
																// anything else becomes 6. Convert.ToByte then
																// throws for fractions such as 10.5pt and for values
																// over 255.
																if (array2 [1].EndsWith ("pt", StringComparison.Ordinal))
																{
																	text3 = array2 [1].Substring (0, array2 [1].Length - 2);
																}
																else
																{
																	switch (array2 [1])
																	{
																		case "2":
																			text3 = "8";
																			break;
																		case "3":
																			text3 = "10";
																			break;
																		case "4":
																			text3 = "12";
																			break;
																		case "5":
																			text3 = "16";
																			break;
																		case "6":
																			text3 = "20";
																			break;
																		case "7":
																			text3 = "24";
																			break;
																		default:
																			text3 = "6";
																			break;
																	}
																}
																font = new FontDescriptor (new System.Drawing.Font (font.Font.Name, (float)System.Convert.ToByte (text3), font.Font.Style), font);
															}
														}
													}
													else if (array2.Length > 1)
													{
														font = new FontDescriptor (new System.Drawing.Font (array2 [1], font.Font.Size, font.Font.Style), font);
													}
												}
												else if (array2.Length > 1)
												{
													System.Drawing.Color color;
													// rgb(r,g,b) is split on commas into three bytes.
													// Other values go to ColorTranslator.FromHtml, which
													// takes forms such as #FF0000 and color names.
													if (array2 [1].Length > 4 && array2 [1].Substring (0, 4) == "rgb(")
													{
														string text4 = array2 [1].Substring (4, array2 [1].Length - 5);
														char[] separators = new char[1];
														separators [0] = ',';
														string[] array3 = text4.Split (separators);
														byte red = System.Convert.ToByte (array3 [0]);
														byte green = System.Convert.ToByte (array3 [1]);
														byte blue = System.Convert.ToByte (array3 [2]);
														color = System.Drawing.Color.FromArgb ((int)red, (int)green, (int)blue);
													}
													else
													{
														color = System.Drawing.ColorTranslator.FromHtml (array2 [1]);
													}
													font = new FontDescriptor (font, color);
												}
											}
										}
									}
									break;
							}
							// Closing tags match no case above, so the font is unchanged until
							// here. Popping and copying the new top restores the font from before
							// the matching opening tag.
							if (list2[0][0] == '/')
							{
								stack.Pop();
								font = new FontDescriptor(stack.Peek(), stack.Peek().Font.Style);
							}
							else
							{
								// Every opening tag is pushed, even an unknown one, so its closing
								// tag pops the right entry.
								stack.Push(new FontDescriptor(font, font.Font.Style));
							}
						}
						break;
					case RichTextHtmlConverter.State.WhiteText:
						// Tags in a row stay in tag reading, so only one run is written for the
						// text after them.
						if (text[num] == '<')
						{
							state = RichTextHtmlConverter.State.ReadTag;
							list2.Clear();
						}
						else
						{
							byte[] collection = new byte[2];
							// The run position is the length of tag-free text so far, which is
							// where this character lands.
							System.BitConverter.GetBytes((ushort)text2.Length).CopyTo(collection, 0);
							list.AddRange(collection);
							System.BitConverter.GetBytes(this.GetFontIndex(font)).CopyTo(collection, 0);
							list.AddRange(collection);
							state = RichTextHtmlConverter.State.ReadText;
							text2 += text.Substring(num, 1);
						}
						break;
				}
				num++;
			}
			return list.ToArray ();
		}

		/// <summary>
		/// Text before the first run gets xff's tags. Each run then covers from its IndChar to the
		/// next run's, and the last run to the end. With no runs the result is an empty string.
		/// Example: runs at 1 and 3 over abcd wrap a, bc and d separately.
		/// </summary>
		public string ToHtml (string reftext, Bytescout.XLS.Records.FormattingRun[] rgiof, FontDescriptor xff)
		{
			string text = "";
			if (rgiof.Length > 0)
			{
				List<string> list = this.BuildFontTags (xff);
				text = list [0];
				text += reftext.Substring (0, (int)rgiof [0].IndChar);
				text += list [1];
			}
			for (int i = 0; i < rgiof.Length; i++)
			{
				List<string> list2 = this.BuildFontTags (this.fontTable [(int)rgiof [i].IndFont].zs ());
				text += list2 [0];
				if (i == rgiof.Length - 1)
				{
					text += reftext.Substring ((int)rgiof [i].IndChar);
				}
				else
				{
					text += reftext.Substring ((int)rgiof [i].IndChar, rgiof [i + 1].IndChar - rgiof [i].IndChar);
				}
				text += list2 [1];
			}
			return text;
		}

		private ushort GetFontIndex (FontDescriptor x)
		{
			// Narrowed to ushort to fill the two-byte font field of a run.
			return (ushort)this.fontTable.sb (x);
		}

		/// <summary>
		/// Returns the opening tags at index 0 and the closing tags at index 1. Closers are
		/// inserted at the front so they nest in reverse: &lt;font ...&gt;&lt;b&gt;&lt;i&gt; closes
		/// with &lt;/i&gt;&lt;/b&gt;&lt;/font&gt;.
		/// </summary>
		private List<string> BuildFontTags (FontDescriptor x)
		{
			string text = "";
			string text2 = "";
			text = "<font";
			text2 = "</font>";
			// Size is written with a pt suffix, the form EncodeHtmlRuns reads back as points.
			text = text + " size=" + x.Font.Size.ToString () + "pt";
			text = text + " color=" + System.Drawing.ColorTranslator.ToHtml (x.Color);
			text = text + " face=\"" + x.Font.Name + "\"";
			text += ">";
			if (x.Font.Bold)
			{
				text += "<b>";
				text2 = text2.Insert (0, "</b>");
			}
			if (x.Font.Italic)
			{
				text += "<i>";
				text2 = text2.Insert (0, "</i>");
			}
			if (x.Font.Strikeout)
			{
				text += "<s>";
				text2 = text2.Insert (0, "</s>");
			}
			if (x.UnderlineType != Bytescout.XLS.Constants.FontUnderlineStyle.None)
			{
				Bytescout.XLS.Constants.FontUnderlineStyle underlineType = x.UnderlineType;
				// Double and double-accounting underline both become <u double>, which
				// EncodeHtmlRuns reads back as plain double.
				if (underlineType != Bytescout.XLS.Constants.FontUnderlineStyle.Double)
				{
					if (underlineType != Bytescout.XLS.Constants.FontUnderlineStyle.DoubleAccounting)
					{
						text += "<u>";
					}
					else
					{
						text += "<u double>";
					}
				}
				else
				{
					text += "<u double>";
				}
				text2 = text2.Insert (0, "</u>");
			}
			if (x.EscapementType != Bytescout.XLS.Constants.FontEscapementType.None)
			{
				if (x.EscapementType == Bytescout.XLS.Constants.FontEscapementType.Subscript)
				{
					text += "<sub>";
					text2 = text2.Insert (0, "</sub>");
				}
				if (x.EscapementType == Bytescout.XLS.Constants.FontEscapementType.Superscript)
				{
					text += "<sup>";
					text2 = text2.Insert (0, "</sup>");
				}
			}
			return new List<string>
			{
				text,
				text2
			};
		}

		/// <summary>
		/// Uses the same state changes as EncodeHtmlRuns, so the run positions written there index
		/// into the text returned here.
		/// </summary>
		public static string StripTags (string text)
		{
			RichTextHtmlConverter.State state = RichTextHtmlConverter.State.ReadText;
			string text2 = "";
			for (int i = 0; i < text.Length; i++)
			{
				switch (state)
				{
					case RichTextHtmlConverter.State.ReadText:
						if (text [i] != '<')
						{
							text2 += text.Substring (i, 1);
						}
						else
						{
							state = RichTextHtmlConverter.State.ReadTag;
						}
						break;
					case RichTextHtmlConverter.State.ReadTag:
						if (text [i] != '>')
						{
							continue;
						}
						state = RichTextHtmlConverter.State.WhiteText;
						break;
					case RichTextHtmlConverter.State.WhiteText:
						if (text [i] == '<')
						{
							state = RichTextHtmlConverter.State.ReadTag;
						}
						else
						{
							state = RichTextHtmlConverter.State.ReadText;
							text2 += text.Substring (i, 1);
						}
						break;
				}
			}
			return text2;
		}
	}




}

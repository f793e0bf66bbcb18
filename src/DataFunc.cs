/*
 * Reads word lists and a thesaurus from text files and answers queries against them as in-memory
 * ArrayLists of strings: spelling suggestions, wildcard matches, anagrams, phonetic-code matches
 * and synonym lookups. GetSndx pairs the dictionary with a second list of phonetic codes that
 * MakeSndx writes in the same order, so entry i of one belongs to entry i of the other. MakEnc
 * writes each entry as a substituted line, and the two-argument GetList reverses it line by line
 * with Decrypt under the same key. Most failures are shown in a message box, and the method then
 * returns an empty or partial result instead of throwing.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;

namespace TxtTic
{
	class DataFunc
	{
		/// <summary>
		/// Returns the whole file as one string; ReadToEnd leaves the stream at its end, so the
		/// loop body runs once. A missing or unreadable file shows a message and yields an empty
		/// string.
		/// </summary>
		public string GetBigStr(string fnam)
		{
			string retval = "";
			try
			{
				if(!File.Exists(fnam))
				{
					Exception ex = new Exception ("File " + fnam + " not found");
					throw ex;
				}
				using (StreamReader sr = new StreamReader(fnam))
				{
					while (!sr.EndOfStream)
					{
						retval =  sr.ReadToEnd();
					}
					return retval;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
				return retval;
			}
		}

		/// <summary>
		/// Returns one list entry per line, in file order; on a missing file or a read error the
		/// lines read so far are returned after the message.
		/// </summary>
		public ArrayList GetList(string fnam)
		{			
			ArrayList alist = new ArrayList();
			try
			{
				if(!File.Exists(fnam))
				{
					Exception ex = new Exception ("File " + fnam + " not found");
					throw ex;
				}
				using (StreamReader sr = new StreamReader(fnam))
				{
					while (!sr.EndOfStream)
					{
						alist.Add(sr.ReadLine());
					}
					return alist;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
				return alist;
			}
		}

		/// <summary>
		/// Like GetList(fnam), but each line is passed through Decrypt with the key MakEnc uses, so
		/// it reads files that MakEnc wrote. A line Decrypt cannot map comes back as the text
		/// "Error".
		/// </summary>
		public ArrayList GetList(string fnam, bool enc)
		{			
			ArrayList alist = new ArrayList();
			string st = "";
      
			try
			{
				if(!File.Exists(fnam))
				{
					Exception ex = new Exception ("File " + fnam + " not found");
					throw ex;
				}
				using (StreamReader sr = new StreamReader(fnam))
				{
					while (!sr.EndOfStream)
					{
						st = sr.ReadLine();
						st = Decrypt(st, "Monkey");
						alist.Add(st);
					}
					return alist;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
				return alist;
			}
		}


		/// <summary>
		/// Suggests words of the same length as word. An exact match returns a one-entry list at
		/// once. Otherwise a candidate must share the first letter and, for words of three or more
		/// letters, the last two letters: "BAKE" suggests "BIKE". A two-letter word gets
		/// suggestions only from an exact match, and a one-letter word gets none.
		/// </summary>
		public ArrayList GetSpell(ArrayList Lstd, string word)
		{
			ArrayList list1 = new ArrayList(); // exact match
			ArrayList list2 = new ArrayList(); // approx match
			string st;
			if(word.Length < 2)
			{
				return list1;
			}
			int f = 0;
			for(int i = 0; i < Lstd.Count; i++)
			{
				st = (string)Lstd[i];
				// Words of other lengths are skipped without touching f, so they never end the
				// scan.
				if(word.Length == st.Length)
				{
					if(word ==  st)
					{
						list1.Clear();
						list1.Add(st);
						return list1;
					}
					else if(word[0] == st[0])
					{
						// f records that a same-length word with the same first letter has been
						// seen.
						f = 1;
						if(word.Length >= 3)
						{
							if(word.Substring(word.Length-2,2) == 
								st.Substring(st.Length-2,2))
							{
								list1.Add(st);
							}
						}
					}
					else if (f == 1)
					{
						// After that, the first same-length word with a different first letter
						// ends the scan, so with a dictionary grouped by first letter only the
						// matching group is read.
						break;
					}
				}
			}
													   
			// With more than 12 candidates the list is narrowed to those sharing the first two
			// letters, capped at 12. The narrowed list is used only if it has at least two
			// entries; otherwise the wide list is returned.
			if(list1.Count > 12)
			{
				for(int i = 0; i < list1.Count; i++)
				{
					st = (string)list1[i];
					if(word.Length >= 3)
					{
						if(word.Substring(0,2) == st.Substring(0,2))
						{
							list2.Add(st);
						}
					}
					if(list2.Count > 11)
					{
						return list2;
					}
				}
				if(list2.Count > 1)
				{
					return list2;
				}
			}			
			return list1;
		}

		/// <summary>
		/// Lstd and Lsndx are read as parallel lists, as MakeSndx writes them, and entry i of Lstd
		/// is returned when code i equals the code of the upper-cased word. Only the shorter list's
		/// length is scanned.
		/// </summary>
		public ArrayList GetSndx(ArrayList Lstd, ArrayList Lsndx, string word)
		{
			ArrayList list = new ArrayList();
			string w = word.ToUpper();
			string w2 = Sndx(w);

			for(int i = 0; i < Lstd.Count && i < Lsndx.Count; i++)
			{				
				if(w2 == (string)Lsndx[i])
				{					
					list.Add(Lstd[i]);				
				}			
			}
			return list;
		}

		/// <summary>
		/// Upper-cases and trims the pattern, then keeps each dictionary entry (in its stored case)
		/// that Match accepts on the upper-cased entry. An empty dictionary, a pattern outside 1 to
		/// 50 characters, or one that mixes '.' and '*' shows a message and returns an empty list.
		/// </summary>
		public ArrayList GetSel(ArrayList List, string word)
		{
			bool m = false;
			string st = "";
			ArrayList alist = new ArrayList();
			string wd = word.ToUpper();
			wd = wd.Trim();
			int len = wd.Length;
			int i = 0;
			try
			{
				if(List.Count == 0)
				{
					Exception ex = new Exception("Dictionary not available");
					throw ex;
				}
				else if (len < 1 || len > 50)
				{
					Exception ex = new Exception ("Invalid word length" + wd);
					throw ex;
				}
				else if((wd.IndexOf('.') != -1) && (wd.IndexOf('*') != -1))
				{
					// Match has no case for both wildcards together, so such patterns are refused
					// here.
					Exception ex = new Exception ("Invalid search word "+ wd +
						"\r\nUse only one type of wild character at a time,\r\neither '.' or '*' but not both together.");
					throw ex;
				}
				else
				{
					for(i = 0; i < List.Count; i++)
					{ 									
						st = (string)List[i];
						st = st.ToUpper();
						m = Match(st, wd);
						if(m)
						{
							alist.Add(List[i]);
						}
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
				return alist;
			}
			return(alist);
		}

		/// <summary>
		/// Tests dictionary word wd against pattern wu, where '.' stands for exactly one character
		/// and '*' for any run. Pieces between stars are searched as plain substrings, and at most
		/// 10 pieces are split off.
		/// </summary>
		public bool Match(string wd, string wu)
		{
			int p1 = -1;
			int p2 = -1;
			int p3 = -1;
			int len1 = wd.Length;
			int len2 = wu.Length;
			int[] pt = new int[12];

			char[] de = {'*'};
			string[] list = wu.Split(de, 10, StringSplitOptions.RemoveEmptyEntries);

			// Dots only: lengths must be equal and every non-dot character must agree by position,
			// so "C.T" matches "CAT" but not "CART".
			if((wu.IndexOf('.') != -1) && (wu.IndexOf('*') == -1))
			{
				if(len1 != len2)
				{
					return false;
				}
				else
				{
					for(int i = 0; i < wu.Length; i++)
					{
						if((wu[i] != '.') && (wu[i] != wd[i]))
						{
							return false;
						}
					}
					return true;
				}
			}
			p1 = wu.IndexOf('*');
			p2 = wu.LastIndexOf('*');

			// Any pattern shorter than two characters fails here, except a lone '.', which the dot
			// branch already handled.
			if(len2 < 2)
			{
				return false;
			}
			// A single inner '*', as in "AB*CD": the first piece must start the word and the last
			// must reach its end. The last piece is looked up from the end, so an earlier copy of it
			// does not hide the one that ends the word; the others are found by their first occurrence.
			if((p1 > 0) && (p1 == p2) && (p1 != (len2-1)))
			{
					for(int i = 0; i < list.Length; i++)
					{
						pt[i] = (i == (list.Length-1)) ? wd.LastIndexOf(list[i]) : wd.IndexOf(list[i]);
						if(i == 0 && pt[i] != 0)
						{
							return false;
						}
						else if(pt[i] == -1)
						{
							return false;
						}
						else if(i == (list.Length-1) &&
							((pt[i] + list[i].Length) < wd.Length))
						{
							return false;
						}
					}
					for(int i = 1; i < list.Length; i++)
					{
						if(pt[i] < pt[i-1])
						{
							return false;
						}
					}
					return true;
			}
			else if((p1 != -1) && (p1 == p2) && (p1 == (len2-1)))
			{
				// One trailing star, as in "AB*": the single piece must stand at index 0, a prefix
				// test.
				for(int i = 0; i < list.Length; i++)
				{
					p3 = wd.IndexOf(list[i]);					
					if(p3 != 0)
					{
						return false;
					}
				}
				return true;
			}
			else if((p1 == 0) &&  (p2 == 0))
			{
				// One leading star, as in "*AB": the pattern is compared from the right against
				// the word's end, stopping before the star; a word shorter than the suffix fails
				// on j < 0.
				int j = len1-1;
				for(int i = len2-1; i > 0; i--)
				{
					if(j < 0) return false;
					if(wu[i] != wd[j--])
					{
						return false;
					}
				}
				return true;
			}
			else if((p1 == 0) && (p2 == (len2-1)))
			{
				// Stars at both ends, as in "*AB*" or "*A*B*": each piece only has to occur
				// somewhere, in any order.
				for(int i = 0; i < list.Length; i++)
				{
					if(wd.IndexOf(list[i]) == -1)
					{
						return false;
					}
				}
				return true;
			}
			else if((p1 >= 0) && (p1 != p2) && (p2 != -1))
			{
				// Several stars: pieces must occur in nondecreasing positions. Without a leading
				// star the first piece must start the word; without a trailing star the last piece
				// is found from the end and must reach the word's end. "A*B*C" against "AXBYC"
				// gives positions 0, 2, 4 and passes.
				for(int i = 0; i < list.Length; i++)
				{
					pt[i] = (i == (list.Length-1) && p2 != (len2-1)) ? wd.LastIndexOf(list[i]) : wd.IndexOf(list[i]);
					if(pt[i] == -1)
					{
						return false;
					}
					else if(p1 != 0 && i == 0 && pt[i] != 0)
					{
						return false;
					}
					else if(i == (list.Length-1) && p2 != (len2-1) &&
						((pt[i] + list[i].Length) < wd.Length))
					{
						return false;
					}
				}
				for(int i = 1; i < list.Length; i++)
				{
					if(pt[i] < pt[i-1])
					{
						return false;
					}
				}
				return true;
			}
			else 
			{
				// No star and no dot: plain equality.
				if(wu != wd)
				{
					return false;
				}
				else
				{
					return true;
				}
			}           

		}

		/// <summary>
		/// Finds entries of the same length whose letters are all present in the word and vice
		/// versa. Presence is tested, not counts, so "ABB" and "BAA" also pass each other. The same
		/// empty-dictionary and length checks as GetSel apply.
		/// </summary>
		public ArrayList GetCom(ArrayList List, string word)
		{
			bool m = false;
			string st = "";		
			ArrayList alist = new ArrayList();
			string wd = word.ToUpper();
			wd = wd.Trim();
			int len = wd.Length;
			int i = 0;
			try
			{
				if(List.Count == 0)
				{
					Exception ex = new Exception("Dictionary not available");
					throw ex;
				}
				else if (len < 1 || len > 50)
				{
					Exception ex = new Exception ("Invalid word length" + wd);
					throw ex;
				}
				else
				{
					for(i = 0; i < List.Count; i++)
					{
						st = (string)List[i];
						st = st.ToUpper();
						// The first pass checks each letter of the word against the entry; the
						// second pass, run only if the first succeeded, checks the reverse.
						if(st.Length == wd.Length)  //logic to find anagram
						{
							for(int j = 0; j < wd.Length; j++)
							{
								m = false;
								for(int k = 0; k < st.Length; k++)
								{
									if(wd[j] == st[k])
									{
										m = true;
									}
								}
								if(m == false)
								{
									break;
								}
							}
							if(m == true)
							{
								for(int j = 0; j < st.Length; j++)
								{
									m = false;
									for(int k = 0; k < wd.Length; k++)
									{
										if(st[j] == wd[k])
										{
											m = true;
										}
									}
									if(m == false)
									{
										break;
									}
								}
								if(m == true) //logic to find anagram
								{
									alist.Add(List[i]);	
								}
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
				return alist;
			}
			return(alist);
		}
 

		/// <summary>
		/// Each thesaurus line is taken as a head word, a comma, then the rest; the head word is
		/// trimmed and compared case-insensitively, and the whole matching line is returned.
		/// </summary>
		public string GetSynQ(ArrayList Thes, string word)
		{
			string st = "";
			string wd = word.ToUpper();
			wd = wd.Trim();
			int i = 0, p = 0;
			try
			{
				if(Thes.Count == 0)
				{
					Exception ex = new Exception("Thesaurus not available");
					throw ex;
				}
				else
				{
					for(i = 0; i < Thes.Count; i++)
					{ 					
						st = (string)Thes[i];
						p = st.IndexOf(',');
						// The scan stops at the first line without a comma, and the not-found text
						// is returned even if later lines would match.
						if (p == -1)
						{
							break;
						}
						st = st.Substring(0, p);
						st = st.Trim();						
						st = st.ToUpper();
						if( st == wd)
						{
							return (string)Thes[i];
						}
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
				return st;
			}
			st = word + " - not found in Thesaurus Quick search";
			return(st);
		}

		/// <summary>
		/// Full search: every line whose trimmed, upper-cased text contains the word anywhere is
		/// appended in its original form, each followed by a dashed separator line. With no hit a
		/// not-found text is returned; an empty thesaurus shows a message and returns an empty
		/// string.
		/// </summary>
		public string GetSynF(ArrayList Thes, string word)
		{
			string st = "";
			string op = "";
			bool m = false;
			string wd = word.ToUpper();
			wd = wd.Trim();
			try
			{
				if(Thes.Count == 0)
				{
					Exception ex = new Exception("Thesaurus not available");
					throw ex;
				}
				else
				{
					for(int i = 0; i < Thes.Count; i++)
					{ 									
						st = (string)Thes[i];
						st = st.Trim();
						st = st.ToUpper();
						if(st.IndexOf(wd) != -1)
						{
							m = true;						
							op += (string)Thes[i];
							op += "\r\n-----------------------------------------\r\n";
						}
					}
					if(m == true)
					{
						return op;
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
				return st;
			}
			st = word + " - not found in Thesaurus Full search";
			return(st);
		}


		public bool Word(string str, int p1)
		{
			return true;
		}

		/// <summary>
		/// Writes the Sndx code of each upper-cased entry, one per line and in list order, which is
		/// the parallel layout GetSndx expects. Codes are computed before the file is opened, so a
		/// failure there leaves the file untouched.
		/// </summary>
		public void MakeSndx(ArrayList L1, string fnam)
		{
			ArrayList alist = new ArrayList();
			try
			{
				for(int i = 0; i < L1.Count; i++)
				{
					string st = (string)L1[i];
					st = st.ToUpper();
					st = Sndx(st);
					alist.Add(st);
				}
				using (StreamWriter sw = new StreamWriter(fnam))
				{
					for(int j = 0; j < alist.Count; j++)
					{				
						sw.WriteLine((string)alist[j]);				
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Keeps the first character, then codes the rest by letter group and stops at four
		/// characters, padding with '0'. A letter outside every group keeps the last code, so it is
		/// neither appended nor a separator: "Robert" gives R, 1, 6, 3, which is "R163", and "Lee"
		/// gives "L000".
		/// </summary>
		public string Soundex( string data )
		{
			System.Text.StringBuilder result = new System.Text.StringBuilder( );

			if( (data != null) && (data.Length > 0) )
			{
				string previousCode = "", currentCode = "", currentLetter = "";

				result.Append( data.Substring( 0, 1 ) );

				for( int i = 1 ; i < data.Length ; i++ )
				{
					currentLetter = data.Substring( i, 1 ).ToLower( );
  
					if( "bfpv".IndexOf( currentLetter ) > -1 ){ currentCode = "1"; }
					else if( "cgjkqsxz".IndexOf( currentLetter ) > -1 ){ currentCode = "2"; }
					else if( "dt".IndexOf( currentLetter ) > -1 ){ currentCode = "3"; }
					else if( currentLetter == "l" ){ currentCode = "4"; }
					else if( "mn".IndexOf( currentLetter ) > -1 ){ currentCode = "5"; }
					else if( currentLetter == "r" ){ currentCode = "6"; }

					// A code equal to the previous one is dropped, so "bb" contributes one digit.
					if( currentCode != previousCode )
						result.Append( currentCode );

					if( result.Length == 4 )
						break;

					// An empty code never becomes previousCode, so leading uncoded letters do not
					// block the first real code.
					if( currentCode != "" )
						previousCode = currentCode;
				}
			}

			if( result.Length < 4 )
				result.Append( new String( '0', 4 - result.Length ) );

			return result.ToString( ).ToUpper( );
		}

		/// <summary>
		/// Expects an upper-case word, which both callers pass, because the groups hold capitals
		/// only. Letters in specVowels add nothing, a character equal to the one before it is
		/// skipped, and each other consonant adds its group digit. "ROBERT" gives R, 1, 6, 3, which
		/// is "R163".
		/// </summary>
		public string Sndx(string word)
		{
			// The buffer starts as all '0', so a short word is padded: "LEE" gives "L000".
			char[] Str = new char[40];
			string retstr = "";
			char[] specVowels		= { 'A', 'E', 'H', 'I', 'O', 'U', 'W', 'Y'};
			int specVowelLen		= specVowels.Length - 1;
			char[] lipSounds		= {'B', 'F', 'P', 'V'};
			int lipSoundLen		= lipSounds.Length - 1;
			char[] criticalCons	= {'C', 'G', 'J', 'K', 'Q', 'S', 'X', 'Z'};
			int criticalConLen	= criticalCons.Length - 1;
			char[] dentals			= {'D', 'T'};
			int dentalLen			= dentals.Length - 1;
			char liquids			= 'L'; 
			char[] nasalLiquids	= {'M', 'N'}; 
			int nasalLen			= nasalLiquids.Length - 1;
			char trillLiquids		= 'R';
			int i, j, t;
			int n = 0;
			char c;
			char seg = '0';	        

			for( i = 0 ; i < Str.Length ; i++)
			{
				Str[i] = '0';
			}		

			for (i = 0; i < word.Length; i++) 
			{
				c = word[i];
				if (i == 0) 
				{
					Str[n++] = c;
				}		
				else if (c != word[i-1])
				{
			
						t = 0;
  						// Only identical neighbours are collapsed; different letters from one
  						// group, as in "CK", add a digit each.
  						for (j = 0; j <= specVowelLen; j++) 
						{
							if (c == specVowels[j])
							{
								t = 1;
							}
						}
						if (t != 1)
						{
							for (j = 0; j <= lipSoundLen; j++) 
							{
								if (c == lipSounds[j])
									seg = '1';
							}
							for (j = 0; j <= criticalConLen; j++) 
							{
								if (c == criticalCons[j])
									seg = '2';
							}
							for (j = 0; j <= dentalLen; j++) 
							{
								if (c == dentals[j])
									seg = '3';
							}
							if (c == liquids)
								seg = '4';
							for (j = 0; j <= nasalLen; j++) 
							{
								if (c == nasalLiquids[j])
									seg = '5';
							}
							if (c == trillLiquids)
								seg = '6';
							// At most five characters are stored, and only the first four are
							// returned.
							if (n > 4) 
							{ // happens in case of big s
								break;
							}
							Str[n++] = seg;
						}
				
				}
			}
			
			// The code is always the first four buffer characters; Trim removes only whitespace,
			// not the '0' padding.
			for (j = 0; j < 4; j++) 
			{
				retstr += Str[j];
			}
	
			retstr = retstr.Trim();

			return(retstr);
		}

		/// <summary>
		/// Writes all of L1 and then all of L2 to fnam, one entry per line, and returns the number
		/// written. A write failure shows a message and returns 0, which is also the result for two
		/// empty lists.
		/// </summary>
		public int Merge(ArrayList L1, ArrayList L2, string fnam)
		{
			try 
			{
				using (StreamWriter sw = new StreamWriter(fnam))
				{
					for (int i = 0; i < L1.Count; i++) 
					{
						sw.WriteLine((string)L1[i]);					
					}
					for (int i = 0; i < L2.Count; i++) 
					{
						sw.WriteLine((string)L2[i]);					
					}
					return L1.Count + L2.Count;
				}
			}
			catch (Exception ex) 
			{
				MessageBox.Show(ex.Message);
				return 0;
			}
		}

		/// <summary>
		/// Substitutes each entry on its own and writes one result per line; GetList(fnam, enc)
		/// reads them back.
		/// </summary>
		public int MakEnc(ArrayList L1, string fnam)
		{
			string st = "";

			try 
			{			
				using (StreamWriter sw = new StreamWriter(fnam))
				{
					for(int i = 0; i < L1.Count; i++)
					{												
						st = Encrypt((string)L1[i], "Monkey");
						sw.WriteLine(st);					
					}
					return L1.Count;
				}
			}
			catch (Exception ex) 
			{
				MessageBox.Show(ex.Message);
				return 0;
			}
		}

		/// <summary>
		/// Character substitution keyed by pass. Each character is looked up in map, and its index
		/// picks the output character from A or B. The table is chosen by one bit of a number
		/// derived from the key, and the bit position moves on with each character.
		/// </summary>
		public string Encrypt(string text, string pass)
		{
			string map = "~!@#$%^&*()_+QWERTYUIOP{}|ASD FGHJKL:\"ZXCVBNM<>?`1234567890-=qwerty";
			map += "uiop[]\\asdfghjkl;'zxcvbnm,./\r\n";
			string A = "SxqGb\"wv8PehrQRf5M]9 tu@B(m,'p1^sd>?W+ZN\\K-!7E4a}6yV<ki`olC)2IgT~X";
			A += ":#0$L*JH%&_Y3U=[j;O{|Azcn./FD";
			string B = "Pd9SNBxrQqMZse,u8@Gb\"w_E:I!0$C^H3&nA(R'K[6ckl`o#1{7m+ Ypz-%y>h?Ov\\W";
			B += "}i5gfJ)X.4L/=Uj*|T~FDV;at<2]";
			int ck		= text.Length;
			int ct		= pass.Length;
			int i, j, chk, k;
			char cc;
			string cip = "";
			for(chk = 0, i = 0; i < ct; i++)
			{
				j = map.IndexOf(pass[i]);
				if(-1 == j)
				{
					
					return("Error");
				}
				chk += j; 
			}

			// chk becomes the sum of the key characters' map indices times 1001; any key character
			// missing from map returns "Error".
			chk += (1000 * chk);

			for(k = 0, i = 0; i < ck; i++) 
			{
				cc = text[i];
				if (cc == '\r' || cc == '\n')
				{
					cip += cc;
					// CR and LF pass through unchanged and do not advance k.
					if (k> 32){ /* check for char replace */ 
						k = 0;
					}
				}
				else
				{
					j = map.IndexOf(cc);
					if(-1 == j)
					{
						return "Error";
					}
					// k counts 0 to 32 and then restarts at 0. An int shift in C# uses only the
					// low five bits of the count, so shifting by 32 reads the same bit as shifting
					// by 0.
					if(((chk >> k++) & 1) == 1)
					{
						cc = A[j];
					}
					else
					{
						cc = B[j];
					}
					cip += cc;
					if ( k> 32)
					{	/* check for char replace */ 
						k = 0;
					}
				}
			}
			return cip;
		}

		/// <summary>
		/// Inverse of Encrypt with the same key: the same k sequence picks A or B, the character's
		/// index in that table is found, and map gives back the plain character. A character
		/// missing from the chosen table returns "Error".
		/// </summary>
		public string Decrypt(string text, string pass)
		{
			string map = "~!@#$%^&*()_+QWERTYUIOP{}|ASD FGHJKL:\"ZXCVBNM<>?`1234567890-=qwerty";
			map += "uiop[]\\asdfghjkl;'zxcvbnm,./\r\n";
			string A = "SxqGb\"wv8PehrQRf5M]9 tu@B(m,'p1^sd>?W+ZN\\K-!7E4a}6yV<ki`olC)2IgT~X";
			A += ":#0$L*JH%&_Y3U=[j;O{|Azcn./FD";
			string B = "Pd9SNBxrQqMZse,u8@Gb\"w_E:I!0$C^H3&nA(R'K[6ckl`o#1{7m+ Ypz-%y>h?Ov\\W";
			B += "}i5gfJ)X.4L/=Uj*|T~FDV;at<2]";
			int ck		= text.Length;
			int ct		= pass.Length;  
			int i, j, chk, k;
			char cc;
			string cip = "";

			for(chk = 0, i = 0; i < ct; i++) 
			{
				j = map.IndexOf(pass[i]);
				if(-1 == j) 
				{
					return "Error";
				}
					chk += j; 
			}
			chk += (1000 * chk);
			for(k = 0, i = 0; i < ck; i++) 
			{
				cc = text[i];
				if (cc == '\r' || cc == '\n')
				{
					if (k > 32)
					{	/* check for char replace */ 
						k = 0;
					}
					cip += cc;
				}
				else 
				{
					// k must advance exactly as in Encrypt, so the same table is chosen for each
					// position.
					if(((chk >> k++)& 1) == 1)
					{
						j = A.IndexOf(cc);
					}
					else
					{
						j = B.IndexOf(cc);
					}
					if(-1 == j)
					{
						return "Error";
					}
					cc = map[j];
					if (k> 32)
					{	/* check for char replace */ 
						k = 0;
					}
					cip += cc;
				}			
			}			
			return cip;		
		}

	}
}

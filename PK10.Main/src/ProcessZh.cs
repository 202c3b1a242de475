/*
 * Filters every ordering of the numbers 1 to 10 against kill conditions, and builds forecast sets
 * for plans, then scores them against past draws. A formula string from a plan has the previous
 * draw's numbers substituted into it and is reduced modulo 52656 to pick a row of the shared table
 * ychm_all_static. getintychm turns that row into the predicted set for the play type named by a
 * tree_tag, and IS_ZJ tests each real draw against that set. Create_Forecast_hm and
 * Create_Forecast_hm_ALL walk the draw history, closing a forecast on a hit or after Qis draws,
 * and Get_One_TJ and Get_ZXfan_Dan turn the closed forecasts into streaks and a hit rate.
 * Get_Xtfan_ALL fills the static history list, then runs plans in batches of ten on separate
 * threads that all read that list and add results to newllist_static under a lock, so the statics
 * must be loaded before any thread starts.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using PK10.Main.Util;
using PK10.Main.enty;
using PK10.Main.conf;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;

namespace PK10.Main
{
	/*
	 * 这个类是处理杀号零爆的东东
	 */
	public class ProcessZh
	{
		//一个杀号条件 1)分析期数(1~50) 2)跟踪期数(1~50)  3)分析反开条件(如 |1!是^1,3,5,7,9|5!是^1,2,3,4,5|!6!是^1,2,3)
		/*
		 * 杀码程序(qs),qs=分析期数; gzqs ,开始跟踪期数; tj,条件;hms 杀码集合
		 * 条件说明:(位置:反开=拆分(位置+^+集合1,集合2,集合3...));不同条件条件用 | 分开 ,不同位置条件用： 分开
		 * 位置: 如1~10的位置。[(第一名1)|(第二名2)|(第三3)|(第四4)|(第五5)|(第六6)|(第七7)|(第八8)|(第九9)|（第十10）|（大小_大11）|（大小_小12）|（单双_单13）|（单双_双14）|（龙虎_龙15）|（龙虎_虎16）|（迭码_1连17）|（迭码_2连18）|（迭码_3连19）|（和大小_大20）|（和大小_小21）|（和单双_单22）|（和单双_双23）|（冠亚和_大24）|（冠亚和_小25）|（冠亚和_单26）|（冠亚和_双27）|（首位跳码_0跳28）|（首位跳码_1跳29）|（首位跳码_2跳30）|（首位跳码_3跳31）|（首位跳码_4跳32）|尾首跳码_0跳33|尾首跳码_1跳34|尾首跳码_2跳35|尾首跳码_3跳36|尾首跳码_4跳37）]
		 * 反开(值是^,值是!)
		 */
		public static Proces_Enty process_zh(string tj, List<string> dd_data )
		{
			// State is set to true on both the rejection path and the normal path, so callers tell
			// a rejected condition apart only by Msg.
			Proces_Enty ent_pro = new Proces_Enty ();
			//初始化注码条件 对象
			string[] tjs = tj.Split ('|');
			// One parsed Proces_TJ per '|'-separated condition; strismztj applies them in this
			// order and stops at the first that fails.
			List<Proces_TJ> list_pro_j = new List<Proces_TJ>();

			// Orderings that pass every condition; on a rejected condition it is returned still
			// empty.
			List<string> ret_datas = new List<string> ();

			//转换成对象条件
			foreach (string cur_tj in tjs) 
			{
				//先定位置
				string[] info = cur_tj.Split (':');
				//1是位置
				string postion = info [0].Split ('!') [0];
				// Each piece must look like "position!name:flag^v1,v2"; a piece lacking '!', ':'
				// or '^' makes these indexers throw IndexOutOfRangeException, and a non-numeric
				// position or flag makes int.Parse throw.
				string name = info [0].Split ('!') [1];
				// Example "3!x:1^2,4" gives position 3, name x, flag 1 and option list ["2","4"];
				// flag 0 means the value must be among the options, any other flag means it must
				// not be.
				string[] iskhms = info [1].Split ('^');
				string isnott = iskhms [0];

				//有一个注码条件全杀,直接退出
				string[] tmphms = iskhms [1].Split (',');
				// Rejects an exclusion that would leave nothing: at positions 1 to 10 all ten
				// numbers listed, at positions 11 and 12 nine values, from 13 up both of the two
				// values.
				if (int.Parse (postion) < 11 && int.Parse (isnott) == 1 && tmphms.Length == 10) {

					ent_pro.State = true;
					ent_pro.Msg = name + "杀码错误,杀码不能全杀！";
					ent_pro.Datas = ret_datas;
					return ent_pro; 
				}
				if (int.Parse (postion) > 10 && int.Parse (postion) < 13 &&int.Parse (isnott) == 1 && tmphms.Length == 9) {

					ent_pro.State = true;
					ent_pro.Msg = name + "杀码错误,杀码不能全杀！";
					ent_pro.Datas = ret_datas;
					return ent_pro; 
				}
				if (int.Parse (postion) > 12 &&int.Parse (isnott) == 1 && tmphms.Length == 2) {

					ent_pro.State = true;
					ent_pro.Msg = name + "杀码错误,杀码不能全杀！";
					ent_pro.Datas = ret_datas;
					return ent_pro; 
				}
				// Xh holds the position and Isds the flag exactly as parsed; strismztj dispatches
				// on Xh ranges.
				Proces_TJ ent_tj = new Proces_TJ ();
				ent_tj.Xh = int.Parse (postion);
				ent_tj.Isds = int.Parse (isnott);

				//解析条件
				if (ent_tj.Xh < 11) {
					// For positions 1 to 10 each option is re-parsed, so "03" becomes "3" and
					// matches the unpadded numbers in the orderings; a non-numeric option throws
					// FormatException here.
					ent_tj.Tjs =StringArryTOInt( tmphms.ToList<string> ());
				} else {
					ent_tj.Tjs = tmphms.ToList<string> ();
				}

				// Conditions are kept in input order, which is the order strismztj tests them.
				list_pro_j.Add (ent_tj);

			}

			//先是处理12生成的数据
			if (dd_data != null && dd_data.Count>0) {
				// A non-empty dd_data, such as an earlier result, is filtered again, so condition
				// sets can be applied one after another.
				foreach(string one_dd in dd_data)
				{
					if (strismztj (one_dd, list_pro_j)) {
						ret_datas.Add (one_dd);
					}
				}

			} else {
				// Without input data every ordering of 1 to 10 is generated in memory: 10 starting
				// numbers times 9! orderings each, 3,628,800 strings.
				List<string> ret_dds = new List<string> ();

				// The outer loop fixes the first number, removes it from the pool and lets
				// DoOthers place the other nine.
				int[] all_array = new int[10]{ 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };
				IList<int> alists = all_array.ToList <int>();
				IList<int> aresult = new List<int>();
				for (int ix = 0; ix < all_array.Length; ix++) {
					aresult.Clear ();
					aresult.Add (all_array [ix]);
					alists.Remove (all_array [ix]);
					DoOthers (alists, aresult,ref ret_dds);
					// The pool is rebuilt from all_array each round so the next first number is
					// again present and the pool starts in 1 to 10 order.
					alists = all_array.ToList <int>();
				}

				// Each generated ordering is kept only if it passes every parsed condition.
				foreach (string cur_dd in ret_dds) {
					if (strismztj (cur_dd, list_pro_j)) {
						ret_datas.Add (cur_dd);
					}
				}
				// Drops the full ordering list once the survivors have been copied out.
				ret_dds.Clear ();
			}

			//一次程序结束后清空内存
			System.GC.Collect();

			ent_pro.State = true;
			ent_pro.Datas = ret_datas;

			return ent_pro;
		}

		/// <summary>
		/// string[]  to int[]
		/// </summary>
		/// <returns>The array to int.</returns>
		/// <param name="arg">Argument.</param>
		public static List<string> StringArryTOInt ( List<string> arg)
		{
			// int.Parse then string concatenation normalises each entry, so " 07" becomes "7";
			// despite the name the result is still a list of strings, and any non-numeric entry
			// throws FormatException.
			List<string> retarry = new List<string> ();
			foreach (string row in arg) {
				retarry.Add (int.Parse (row) + "");
			}
			return retarry;
		}


		/// <summary>
		/// 判断数字是否是杀码
		/// </summary>
		/// <returns><c>true</c>, if is mz was strismztjed, <c>false</c> otherwise.</returns>
		/// <param name="ds">Ds.</param>
		/// <param name="lptj">Lptj.</param>
		public static bool strismztj ( string ds, List<Proces_TJ> lptj)
		{
			//重组一次数据
			bool hefa = true;

			// Splits a "n1,n2,...,n10" ordering and applies each condition in turn, returning
			// false at the first one that fails; hefa is never changed, so an ordering that passes
			// all conditions returns true.
			string[] arrds = ds.Split (',');

			//开始检测
			foreach (Proces_TJ row in lptj) {

				// 冠名到第十名(1~10)
				if (row.Xh < 11) {
					//第（num）名的开票
					var abcd = arrds[row.Xh - 1];
					//如果注码里面是少数
					if(row.Tjs.Count < 10 ){
						//如果是 是
						if (row.Isds == 0) {
							//判断注码里面是否存在
							if (!row.Tjs.Contains (abcd)) {
								// Include mode: the number at position Xh must be listed. With Xh
								// 3 and options [2,4], ordering 5,1,4,... has 4 third and passes,
								// while 5,1,6,... fails.
								return false;
							}
						} else {
							// Exclude mode: a listed number at this position rejects the ordering.
							if (row.Tjs.Contains (abcd)) {
								return false;
							}
						}
					}else{

						// With ten or more options listed, include mode lets every ordering
						// through and exclude mode rejects every one.
						if (row.Isds != 0) {
							return false;
						}
					}
				}
				//大小(大11|小12)
				if (row.Xh >= 11 && row.Xh <= 12) {

					//如果注码里面是少数
					if (row.Tjs.Count < 10) {


						// 大
						if (row.Xh == 11) {
							//求当前号码是大是小
							int rt = getMaxshuzi (ds);
							//如果是 是
							if (row.Isds == 0) {
								//判断注码里面是否存在
								if (!row.Tjs.Contains (rt + "")) {
									// Position 11 tests the count of consecutive +1 steps in the
									// longest ascending run from getMaxshuzi, as a string;
									// 3,4,5,9,... gives 2, so option "2" matches.
									return false;
								}
							} else {
								if (row.Tjs.Contains (rt + "")) {
									return false;
								}
							}
						}
						//小
						if (row.Xh == 12) {
							// Position 12 uses the longest descending run from getMaxshuzi_fan;
							// 8,7,6,5,1,... gives 3.
							int rt = getMaxshuzi_fan (ds);
							//如果是 是
							if (row.Isds == 0) {
								//判断注码里面是否存在
								if (!row.Tjs.Contains (rt + "")) {
									return false;
								}
							} else {
								if (row.Tjs.Contains (rt + "")) {
									return false;
								}
							}
						}

					}else{

						// Same all-options rule as positions 1 to 10: include passes everything,
						// exclude rejects everything.
						if (row.Isds != 0) {
							return false;
						}
					}


				}
				//龙虎13~17
				if (row.Xh >= 13 && row.Xh <= 17) {

					//如果注码里面是少数
					if (row.Tjs.Count < 2) {

						// Positions 13 to 17 compare a mirrored pair: 13 is first with tenth, 14
						// second with ninth, down to 17 fifth with sixth.
						string one_hm = arrds [0];
						string last_hm = arrds [9];
						// 龙
						if (row.Xh == 14) {
							one_hm = arrds [1];
							last_hm = arrds [8];
						}
						if (row.Xh == 15) {
							one_hm = arrds [2];
							last_hm = arrds [7];
						}
						if (row.Xh == 16) {
							one_hm = arrds [3];
							last_hm = arrds [6];
						}
						if (row.Xh == 17) {
							one_hm = arrds [4];
							last_hm = arrds [5];
						}
						string tj = "龙";

						// 龙 unless the front number is smaller; the numbers in an ordering are
						// distinct, so the pair is never equal. Example 8 first and 2 tenth gives
						// 龙.
						if (int.Parse (one_hm) < int.Parse (last_hm)) {
							tj = "虎";
						}
						//如果是 是
						if (row.Isds == 0) {
							//判断注码里面是否存在
							if (!row.Tjs.Contains (tj + "")) {
								return false;
							}
						} else {
							if (row.Tjs.Contains (tj + "")) {
								return false;
							}
						}

					}else{

						// Two or more options cover both outcomes, so include passes and exclude
						// rejects.
						if (row.Isds != 0) {
							return false;
						}
					}


				}
				//冠亚和大小单双
				if (row.Xh == 18 ||  row.Xh == 20) {

					//如果注码里面是少数
					if (row.Tjs.Count < 2) {
						// Positions 18 and 20 use the sum of the first two numbers.
						string first_hm = arrds [0].ToString();
						string second_hm = arrds [1].ToString();
						string tj = "";
						//和 大
						if (row.Xh == 18) {
							// 大 only above 11; example 7+6=13 is 大, 5+6=11 is 小.
							tj = "小";
							if (int.Parse (first_hm) + int.Parse(second_hm) > 11) {
								tj = "大";
							}
						}
						//和 单
						if (row.Xh == 20) {
							// 单 unless the sum is even; 7+6=13 is 单.
							tj = "单";
							if ((int.Parse (first_hm) + int.Parse(second_hm))%2 == 0) {
								tj = "双";
							}
						}

						//如果是 是
						if (row.Isds == 0) {
							//判断注码里面是否存在
							if (!row.Tjs.Contains (tj)) {
								return false;
							}
						} else {
							if (row.Tjs.Contains (tj)) {
								return false;
							}
						}
					}else{

						if (row.Isds != 0) {
							return false;
						}
					}

				}
				if (row.Xh == 19 ||  row.Xh == 21) {

					//如果注码里面是少数
					if (row.Tjs.Count < 2) {
						// Positions 19 and 21 use the sum of the first three numbers.
						string first_hm = arrds [0].ToString();
						string second_hm = arrds [1].ToString();
						string three_hm = arrds [2].ToString();
						string tj = "";
						//和 大
						if (row.Xh == 19) {
							// 大 only above 16; example 8+5+4=17 is 大, and for position 21 the same
							// 17 is 单.
							tj = "小";
							if (int.Parse (first_hm) + int.Parse(second_hm)+int.Parse(three_hm) > 16) {
								tj = "大";
							}
						}
						//和 单
						if (row.Xh == 21) {
							tj = "单";
							if ((int.Parse (first_hm) + int.Parse(second_hm)+int.Parse(three_hm))%2 == 0) {
								tj = "双";
							}
						}

						//如果是 是
						if (row.Isds == 0) {
							//判断注码里面是否存在
							if (!row.Tjs.Contains (tj)) {
								return false;
							}
						} else {
							if (row.Tjs.Contains (tj)) {
								return false;
							}
						}
					}else{

						if (row.Isds != 0) {
							return false;
						}
					}

				}
			}

			// Reached only when no condition rejected the ordering.
			return hefa;

		}

		/// <summary>
		/// 只允许反序列化号码列表
		/// </summary>
		private sealed class StringListBinder : SerializationBinder
		{
			/// <summary>
			/// Resolves each type named in the stream and allows only List&lt;string&gt;, string
			/// and string[], throwing SerializationException for any other type before it is
			/// created.
			/// </summary>
			public override Type BindToType (string assemblyName, string typeName)
			{
				// An unknown name makes Type.GetType return null, which matches none of the three
				// types and so throws.
				Type type = Type.GetType (typeName + ", " + assemblyName);
				if (type == typeof(List<string>) || type == typeof(string) || type == typeof(string[])) {
					return type;
				}
				throw new SerializationException ("不允许的类型: " + typeName);
			}
		}

		/// <summary>
		/// 获取90万注彩票号码
		/// </summary>
		/// <returns>The dd h.</returns>
		public static List<string> Get_Ddh_All ()
		{
			// Creates the ordering file on first use, so the read below always has a file to open.
			if (!File.Exists (Conf.pk10ALL_FILE)) {
				Set_Ddh_All ();
			}
			List<string> returnlist = new List<string> ();
			// Read access with FileShare.Read lets several readers open the file at once.
			FileStream file = new FileStream (Conf.pk10ALL_FILE, FileMode.Open, FileAccess.Read, FileShare.Read);

			BinaryFormatter formatter = new BinaryFormatter ();
			formatter.Binder = new StringListBinder ();
			// The binder rejects any stored type other than the three allowed, and the result must
			// be the List<string> written by Set_Ddh_All.
			returnlist = (List<string>)formatter.Deserialize (file);

			file.Close ();

			return returnlist;
		}

		/// <summary>
		/// 生成90万注彩票号码
		/// </summary>
		public static void Set_Ddh_All ()
		{
			//生成号码
			List<string> ret_dd = new List<string> ();

			// Same enumeration as process_zh, producing all 3,628,800 orderings as comma-joined
			// strings.
			int[] all_array = new int[10]{ 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };
			IList<int> alists = all_array.ToList <int>();
			IList<int> aresult = new List<int>();
			for (int ix = 0; ix < all_array.Length; ix++) {
				aresult.Clear ();
				aresult.Add (all_array [ix]);
				alists.Remove (all_array [ix]);
				DoOthers (alists, aresult, ref ret_dd);
				alists = all_array.ToList <int>();

			}

			// FileMode.Create replaces any existing file at Conf.pk10ALL_FILE.
			FileStream wfile = new FileStream (Conf.pk10ALL_FILE, FileMode.Create);

			BinaryFormatter wformatter = new BinaryFormatter ();
			wformatter.Serialize (wfile, ret_dd);
			wfile.Close ();
		}

		/// <summary>
		/// Pads each comma-separated number to two digits and joins with spaces, e.g. "1,10,3"
		/// becomes "01 10 03"; an empty input splits to one empty piece and yields "00".
		/// </summary>
		public static string Formatstrout (string hm)
		{
			string[] ret_arry = hm.Split (',');
			string out_str = "";
			foreach (string row in ret_arry) {
				out_str += row.PadLeft (2, '0') + " ";
			}
			// Every piece adds a trailing space, so the last character is always a space to
			// remove.
			if (out_str.Length > 0) {
				out_str = out_str.Substring (0, out_str.Length - 1);
			}
			return out_str;
		}

		/// <summary>
		/// Recursive backtracking: each call moves one pool number onto results, recurses, then
		/// puts it back, so every branch sees the pool and results it started with.
		/// </summary>
		private static void DoOthers (IList<int> lists, IList<int> results,ref List<string> datas)
		{
			//递归方法
			if (lists.Count == 0) {
				//最终结果
				string hms = "";
				foreach (int item in results) {
					hms += item + ",";
				}
				// results is never empty here when called from the shown loops, so there is always
				// a trailing comma to cut.
				hms = hms.Substring (0, hms.Length - 1);
				datas.Add(hms);
			} else {
				// The pool is copied to an array first because the loop body removes and re-adds
				// entries while iterating.
				int[] temp = lists.ToArray<int>();
				for (int i = 0; i < temp.Length; i++) {
					results.Add (temp [i]);
					lists.Remove (temp [i]);
					DoOthers (lists, results,ref datas);
					// Re-adding puts the number at the end of the pool, so the pool order rotates
					// but its contents are the same after each call.
					lists.Add (temp [i]);
					// Remove drops the first matching value; numbers are distinct, so that is the
					// one just added.
					results.Remove (temp [i]);
				}

			}
		}


		/// <summary>
		/// 统计方法
		/// </summary>
		/// <returns>The is long hu.</returns>
		/// <param name="a">The alpha component.</param>
		/// <param name="b">The blue component.</param>
		public static string IslongHu (string a, string b)
		{
			// Returns 龙 when a is greater than or equal to b and 虎 only when a is smaller,
			// comparing parsed integers.
			string tj = "龙";
			if (int.Parse (a) < int.Parse (b)) {
				tj = "虎";
			}
			return tj;
		}
		/// <summary>
		/// 号码的最长连续号码
		/// </summary>
		/// <returns>The maxshuzi.</returns>
		/// <param name="hms">Hms.</param>
		public static int getMaxshuzi (string hms)
		{

			// Returns -1 when the draw does not have exactly ten numbers.
			string[] s1 = hms.Split (',');

			if (s1.Length != 10) {
				return -1;
			}
			int max_s = 0;
			int cur_s = 0;
			//小于第十位
			for (int index = 1; index < 10; index++) {
				//如果值小于等于他前面的值
				if (int.Parse (s1 [index - 1]) - int.Parse (s1 [index]) == -1) {
					// Trace 3,4,5,9,10,...: steps 3→4 and 4→5 reach 2, 5→9 saves 2 as the maximum
					// and resets, 9→10 only reaches 1.
					cur_s++;
				} else {
					//并且当前的比记录的长
					if (cur_s > max_s) {
						max_s = cur_s;
					}
					cur_s = 0;
				}
			}
			//如果值小于等于他前面的值
			//并且当前的比记录的长
			if (cur_s > max_s) {
				max_s = cur_s;
			}

			//记录最长连号
			return max_s;
		}
		/// <summary>
		/// 反向判断是否最大
		/// </summary>
		/// <returns>The maxshuzi_fan.</returns>
		/// <param name="hms">Hms.</param>
		public static int getMaxshuzi_fan (string hms)
		{
			// Mirror of getMaxshuzi counting -1 steps; 8,7,6,5,1 gives 3, and a draw without ten
			// numbers gives -1.
			string[] s1 = hms.Split (',');

			if (s1.Length != 10) {
				return -1;
			}
			int max_s = 0;
			int cur_s = 0;
			//小于第十位
			for (int index = 1; index < 10; index++) {
				//如果值小于等于他前面的值
				if (int.Parse (s1 [index - 1]) - int.Parse (s1 [index]) == 1) {
					cur_s++;
				} else {
					//并且当前的比记录的长
					if (cur_s > max_s) {
						max_s = cur_s;
					}
					cur_s = 0;
				}
			}
			//如果值小于等于他前面的值
			//并且当前的比记录的长
			if (cur_s > max_s) {
				max_s = cur_s;
			}
			//记录最长连号
			return max_s;
		}
		/// <summary>
		/// 是否大号
		/// </summary>
		/// <returns><c>true</c>, if das q5 was gotten, <c>false</c> otherwise.</returns>
		/// <param name="hms">Hms.</param>
		public static bool getdas_q5 (string hms)
		{
			// True only when each of the first five numbers is 6 or more; a draw without ten
			// numbers gives false.
			string[] s1 = hms.Split (',');

			if (s1.Length != 10) {
				return false;
			}
			//小于第十位
			for (int index = 0; index < 5; index++) {
				if(int.Parse(s1[index]) < 6)
					return false;
			}
			return true;
		}
		/// <summary>
		/// 是否小号
		/// </summary>
		/// <returns><c>true</c>, if xias q5 was gotten, <c>false</c> otherwise.</returns>
		/// <param name="hms">Hms.</param>
		public static bool getxias_q5 (string hms)
		{
			// True only when each of the first five numbers is 5 or less.
			string[] s1 = hms.Split (',');

			if (s1.Length != 10) {
				return false;
			}
			//小于第十位
			for (int index = 0; index < 5; index++) {
				if(int.Parse(s1[index]) > 5)
					return false;
			}
			return true;
		}

		/// <summary>
		/// 是否单号
		/// </summary>
		/// <returns><c>true</c>, if dans q5 was gotten, <c>false</c> otherwise.</returns>
		/// <param name="hms">Hms.</param>
		public static bool getdans_q5 (string hms)
		{
			// True only when each of the first five numbers is odd.
			string[] s1 = hms.Split (',');

			if (s1.Length != 10) {
				return false;
			}
			//小于第十位
			for (int index = 0; index < 5; index++) {
				if(int.Parse(s1[index]) % 2 != 1)
					return false;
			}
			return true;
		}
		/// <summary>
		/// 是否双号
		/// </summary>
		/// <returns><c>true</c>, if shuangs q5 was gotten, <c>false</c> otherwise.</returns>
		/// <param name="hms">Hms.</param>
		public static bool getshuangs_q5 (string hms)
		{
			// True only when each of the first five numbers is even.
			string[] s1 = hms.Split (',');

			if (s1.Length != 10) {
				return false;
			}
			//小于第十位
			for (int index = 0; index < 5; index++) {
				if(int.Parse(s1[index]) % 2 != 0)
					return false;
			}
			return true;
		}

		/// <summary>
		/// 产生本程序需要的随机方案
		/// </summary>
		public static void create_rand_fa ()
		{
		
			// Builds two lists of formula strings, each formula being ten two-character tokens
			// joined by '-', with tokens taken from these two tables.
			string[] rand_field1 = new string[10] { "1", "3", "2", "4", "0", "6", "7", "8", "9", "5" };
			string[] rand_field2 = new string[10] { "g", "a", "c", "e", "f", "b", "h", "i", "d", "j" };
			Random a1 = new Random ();

			//先创新型建固态
			string xt_fan = "";
			//生成200组号码
			for (int hm_1 = 0; hm_1 < 200; hm_1++) {
				string hm_2 = "";
				for (int hm_3 = 0; hm_3 < 10; hm_3++) {
					string hm_4 = "";
					//每一个数字

					int i = a1.Next (10001);
					int j = a1.Next (10001);
					if (i % 3 == 0) {
						hm_4 = rand_field2 [i % 10] + rand_field1 [j % 10];
					} else if (i % 3 == 1) {

						hm_4 = rand_field1 [i % 10] + rand_field1 [j % 10];
					} else {

						hm_4 = rand_field1 [i % 10] + rand_field2 [j % 10];
					}
					hm_2 += hm_4 + "-";
				}
				hm_2 = hm_2.Substring (0, hm_2.Length - 1);
				// Formulas are joined with ',' and split again when written, so no token may
				// contain a comma.
				xt_fan = xt_fan + hm_2 + ",";
			}

			xt_fan = xt_fan.Substring (0, xt_fan.Length - 1);


			//在生成制新方
			string zx_fan = "";
			//生成1万组号码
			for (int hm_1 = 0; hm_1 < 10000; hm_1++) {
				string hm_2 = "";
				for (int hm_3 = 0; hm_3 < 10; hm_3++) {
					string hm_4 = "";
					//每一个数字
					int i = a1.Next (10);
					int j = a1.Next (10);
					if (i % 3 == 0) {
						hm_4 = rand_field2 [i % 10] + rand_field1 [j % 10];
					} else if (i % 3 == 1) {

						hm_4 = rand_field1 [i % 10] + rand_field1 [j % 10];
					} else {

						hm_4 = rand_field1 [i % 10] + rand_field2 [j % 10];
					}

					hm_2 += hm_4 + "-";
				}

				hm_2 = hm_2.Substring (0, hm_2.Length - 1);

				zx_fan = zx_fan + hm_2 + ",";
			}

			zx_fan = zx_fan.Substring (0, zx_fan.Length - 1);



			//写入新的系统方
			FileStream wfile = new FileStream (Environment.CurrentDirectory + "/Pk10dd/xtfan.txt", FileMode.Create);

			BinaryFormatter wformatter = new BinaryFormatter ();
			// Each list is stored as a binary-serialised List<string>.
			wformatter.Serialize (wfile, xt_fan.Split (',').ToList<string> ());
			wfile.Close ();
			wfile = new FileStream (Environment.CurrentDirectory + "/Pk10dd/zxfan.txt", FileMode.Create);

			wformatter = new BinaryFormatter ();
			wformatter.Serialize (wfile, zx_fan.Split (',').ToList<string> ());
			wfile.Close ();

		}

		/// <summary>
		/// 获取默认方案，计畫分析
		/// </summary>
		/// <returns>The xtfan.</returns>
		public static List<FaClass> Get_Xtfan ()
		{
			// Loads all plans stored under type "0" through pk10DB.
			List<FaClass> ret_fas = pk10DB.Getpkdd_Fa ("0");
			return ret_fas;
		}

		/// <summary>
		/// 按計畫獲取
		/// </summary>
		/// <returns>The fa z h jh.</returns>
		/// <param name="sc_falist">Sc falist.</param>
		/// <param name="Replay_Jh">Replay jh.</param>
		public static List<List<Forecast>> Get_FA_ZHJH (List<Pk10_YHFAJH> sc_falist,string Replay_Jh)
		{
			List<List<Forecast>> ret_list = new List<List<Forecast>> ();
		
			// Loads the shared formula table once; index 0 is null only until the first load.
			if (ychm_all_static [0] == null) {
				List <string> allhm = pk10DB.Getpk10_FAHM ();
				ychm_all_static = allhm.ToArray ();
			}
		
			foreach (Pk10_YHFAJH one in sc_falist) {
			
				// Each plan gets its own forecast list, and Create_Forecast_hm reads the history
				// again for every plan.
				List<Forecast> one_list = Create_Forecast_hm (one, Replay_Jh);
				ret_list.Add (one_list);
			}
			return ret_list;
		}

		/// <summary>
		/// 获取全部系统方案
		/// </summary>
		/// <returns>The xtfa n_ all.</returns>
		public static List<FaClass> Get_Xtfan_ALL (Pk10_YHFAJH demain, string Replay_Jh)
		{ 

			//先获取默认方案
			List<FaClass> ret_fas = Get_Xtfan ();


			// Replaces the shared history that every worker thread reads, so it must be filled
			// before any thread starts.
			listzjh_all_static.Clear ();
			// The history starts at the newest draw's date plus Replay_Jh−1 days: "1" keeps that
			// date and "0" steps back one day.
			int Replay = -1+int.Parse (Replay_Jh);
			DateTime StartTime = Convert.ToDateTime (pk10DB.GetNew_Time ());
			StartTime = StartTime.AddDays (Replay);
			string islist_date = StartTime.ToString ("yyyy-MM-dd");
			listzjh_all_static = pk10DB.Getpk10_history_andtiem (islist_date);

			if (ychm_all_static [0] == null) {
				List <string> allhm = pk10DB.Getpk10_FAHM ();
				ychm_all_static = allhm.ToArray ();
			}
			// Shared output list emptied before any worker adds to it.
			newllist_static.Clear ();
			// Each thread takes ten plans, so twenty slots hold at most 200 plans, one thread per
			// started batch of ten.
			Thread[] myThread = new Thread[20];
			int fafencong = 0;
			int cur_msqs = int.Parse (IniFiles.instance.IniReadvalue ("Plan_SET", "zjqsxs_all"));
			// The ini setting is reduced by one and floored at zero; 30 becomes 29, and the
			// workers then score the last 30 forecasts.
			cur_msqs = cur_msqs - 1 > 0 ? cur_msqs - 1 : 0;

			//根据不同的参数多线程进行计算，使用20个线程
			List<FaClass> chai_fa = new List<FaClass> ();
			int fagejf = 0;
			foreach (FaClass one in ret_fas) {
				// Plans 0 to 9 build up, and when plan 10 arrives that batch is launched and plan
				// 10 starts the next one, so every batch has ten plans except possibly the last.
				if (fafencong != 0 && fafencong % 10 == 0) {
					//开多线程开始计算
					XtFa_YC cur_bean = new XtFa_YC ();
					cur_bean.Demain = demain;
					// The batch is copied because chai_fa is cleared and reused for the next batch
					// while the thread still reads it.
					cur_bean.Fa = new List<FaClass> (chai_fa);
					cur_bean.Show_zjqs = cur_msqs;
					myThread [fagejf] = new Thread (new ParameterizedThreadStart (Get_One_TJ));
					myThread [fagejf].Start (cur_bean);
					//为统计偏差值，延迟新建线程，同时锁定集合
					Thread.Sleep (1);
					chai_fa.Clear ();
					chai_fa.Add (one);
					fagejf++;
				} else {
					chai_fa.Add (one);
				}
				fafencong++;
			}
			if (chai_fa.Count > 0) {
				//开多线程开始计算
				XtFa_YC cur_bean = new XtFa_YC ();
				cur_bean.Demain = demain;
				// The final batch hands over chai_fa itself, since nothing touches the list after
				// this point.
				cur_bean.Fa = chai_fa;
				cur_bean.Show_zjqs = cur_msqs;
				myThread [fagejf] = new Thread (new ParameterizedThreadStart (Get_One_TJ));
				myThread [fagejf].Start (cur_bean);
				//为统计偏差值，延迟新建线程，同时锁定集合
				Thread.Sleep (1);
			}

			// Start and end times are logged as Unix milliseconds around the wait.
			AppLog.Info ("=======xcz==" + GetTimeStamp () + "====");

			//等待线程结束，计算结果
			foreach (Thread one_mythread in myThread) {
				if (one_mythread != null)
					one_mythread.Join ();
			}
			AppLog.Info ("=======end==" + GetTimeStamp () + "====");

			// Results appear in the order the threads finished, not in plan order.
			return newllist_static;
		}

		//进行单条计划计算（使用20个线程完成任务）
		public static List<FaClass> newllist_static = new List<FaClass> ();

		public static void Get_One_TJ (Object objin)
		{

			// Scores each plan of its batch against the shared history and adds it to
			// newllist_static.
			XtFa_YC onefa = (XtFa_YC)objin;
			Pk10_YHFAJH one_demain = onefa.Demain;
			List<FaClass> one_chai_fa = onefa.Fa;

			//开始期数
			if (listzjh_all_static.Count < 1) {
				return;
			}
			// The first forecast is seeded from the draw of the period before the first history
			// period, or from the first history draw when none is found.
			string start_zjhm = pk10DB.Getstart_ZJhm (int.Parse (listzjh_all_static [0].Qh) - 1);
			if (start_zjhm == "")
				start_zjhm = listzjh_all_static [0].Zjhm;
			foreach (FaClass one in one_chai_fa) {
			
				// Returns null when the history is empty, which leaves cjq empty.
				List<Forecast> dqjh_fc = Create_Forecast_hm_ALL (one_demain, one, start_zjhm);

				//方案开始计算
				int lxks = 0;
				int yxks = 0;
				int ms = 0;
				int zs = 0;
				int lxfs1 = 0;
				int zsfs1 = 0;
				//先将将要计算的数抽出来
				List<Forecast> cjq = new List<Forecast> ();
				// Keeps only the last Show_zjqs+1 forecasts: with 40 forecasts and Show_zjqs 29,
				// copying starts at index 10 and 30 are kept.
				if (dqjh_fc != null && dqjh_fc.Count > 0) {
					int cur_ms = 0;
					if (dqjh_fc.Count > onefa.Show_zjqs + 1) {
						cur_ms = dqjh_fc.Count - onefa.Show_zjqs - 1;
					}
					for (int mz_index = cur_ms; mz_index < dqjh_fc.Count; mz_index++) {
						cjq.Add (dqjh_fc [mz_index]);
					}
				}
				// Only closed forecasts count; the open forecast at the end is skipped. A closed
				// miss extends the miss streak ms and ends the hit streak zs, and a closed hit
				// does the reverse.
				for (int b_w = 0; b_w < cjq.Count; b_w++) {
				
					Forecast cz =cjq [b_w];
					if (cz.Isend && !cz.Isz) {
						lxfs1++;
						ms++;
						if (yxks < zs) {
							yxks = zs;
						}
						zs = 0;
					} else if (cz.Isend && cz.Isz) {
						zs++;
						if (lxks < ms) {
							lxks = ms;
						}
						ms = 0;
					}
				}
				// Streaks still running at the end are checked against the longest seen.
				if (yxks < zs) {
					yxks = zs;
				}
				if (lxks < ms) {
					lxks = ms;
				}
				// Hits are the window size minus one, for the open last forecast, minus misses: 30
				// kept with 8 misses gives 21 hits.
				zsfs1 = cjq.Count - 1 - lxfs1;
				// DaDui and DaCuo get the longest hit and miss streaks, GongDui and GongCuo the
				// hit and miss totals, and XianDui and XianCuo the streaks still running at the
				// end.
				one.DaDui = yxks;
				one.DaCuo = lxks;
				one.GongCuo = lxfs1;
				one.GongDui = zsfs1;
				one.XianCuo = ms;
				one.XianDui = zs;
				// A window of one, just the open forecast, is reported as 100 percent.
				if (cjq.Count - 1 == 0) {
					one.ZunQueLu = 100d;
				} else {
					// Division in double keeps the fraction to two places: 21*100/29 gives 72.41.
					one.ZunQueLu = Math.Round (zsfs1 * 100d / (cjq.Count - 1), 2);
				}
				// Draws already spent on the open forecast; Last throws InvalidOperationException
				// when cjq is empty.
				one.YiKai = cjq.Last ().Ykqis;
				// Worker threads share this list, so each add happens under its lock.
				lock (newllist_static) {
					newllist_static.Add (one);
				}
			}
		}

		/// <summary>
		/// Scores one plan with Create_Forecast_hm, using the last manxsqs+1 forecasts, and writes
		/// the results into the passed object, which is also returned.
		/// </summary>
		public static FaClass Get_ZXfan_Dan (Pk10_YHFAJH demain, FaClass xtfan, int manxsqs, string Replay_Jh)
		{
			if (xtfan == null) {
				return null;
			}
			FaClass ret_fas = xtfan;

			// Null when no plan or no history was found for the date.
			List<Forecast> listzjh = Create_Forecast_hm (demain, Replay_Jh, xtfan);
			if (listzjh == null)
				return null;

			List<Forecast> listzjh_pc = new List<Forecast> ();

			if (listzjh != null) {
				int cur_ms = 0;
				// Same windowing as Get_One_TJ, e.g. 50 forecasts and manxsqs 20 start at index 29
				// and keep 21.
				if (listzjh.Count > manxsqs + 1) {
					cur_ms = listzjh.Count - manxsqs - 1;
				}
				for (int mz_index = cur_ms; mz_index < listzjh.Count; mz_index++) {
					listzjh_pc.Add (listzjh [mz_index]);
				}

			}
			//方案开始计算
			int lxks = 0;
			int yxks = 0;
			int ms = 0;
			int zs = 0;
			int lxfs1 = 0;
			int zsfs1 = 0;
			for (int b_w = 0; b_w < listzjh_pc.Count; b_w++) {

				Forecast cz = listzjh_pc [b_w];
				if (cz.Isend && !cz.Isz) {
					lxfs1++;
					ms++;
					if (yxks < zs) {
						yxks = zs;
					}
					zs = 0;
				} else if (cz.Isend && cz.Isz) {
					zs++;
					if (lxks < ms) {
						lxks = ms;
					}
					ms = 0;
				}
			}
			if (yxks < zs) {
				yxks = zs;
			}
			if (lxks < ms) {
				lxks = ms;
			}
			// Same scoring as Get_One_TJ: hits are the window minus the open forecast minus
			// misses, and a one-forecast window scores 100.
			zsfs1 = listzjh_pc.Count - 1 - lxfs1;
			ret_fas.DaDui = yxks;
			ret_fas.DaCuo = lxks;
			ret_fas.GongCuo = lxfs1;
			ret_fas.GongDui = zsfs1;
			ret_fas.XianCuo = ms;
			ret_fas.XianDui = zs;
			if (listzjh_pc.Count - 1 == 0) {
				ret_fas.ZunQueLu = 100d;
			} else {
				ret_fas.ZunQueLu = Math.Round (zsfs1 * 100d / (listzjh_pc.Count - 1), 2);
			}
			ret_fas.YiKai = listzjh_pc.Last ().Ykqis;
			return ret_fas;
		}


		/// <summary>
		/// Formula lookups reduce with modulo 52656, so the loaded table needs at least that many
		/// rows; a null slot 0 marks it as not yet loaded.
		/// </summary>
		public static string[] ychm_all_static = new string[52656];

		/// <summary>
		/// History draws shared by Get_Xtfan_ALL, the worker threads and Create_Forecast_hm_ALL; it
		/// is replaced only before the threads are started.
		/// </summary>
		public static List<Pk10_Enty> listzjh_all_static = new List<Pk10_Enty> ();

		/// <summary>
		/// 这里是通过90万的方式获取
		/// </summary>
		/// <returns>The ychm_all.</returns>
		public static string[] getychm_all (string zjhm, string gs)
		{
			//gs公式解码

			string[] g1 = new string[10] {
				"g",
				"a",
				"c",
				"e",
				"f",
				"b",
				"h",
				"i",
				"d",
				"j"
			};
			// Upper-cased letters of all three tables are replaced by the draw's number at the
			// same index, so the index ties each letter to one position of the draw.
			string[] k1 = new string[10] {
				"k",
				"l",
				"m",
				"n",
				"o",
				"p",
				"q",
				"s",
				"t",
				"u"
			};
			string[] w1 = new string[6] {
				"v",
				"w",
				"x",
				"y",
				"z",
				"r"
			};
			// The draw must have at least ten numbers, or the table loops index past its end.
			string[] zjhm1 = zjhm.Split (',');
			for (int var = 0; var < g1.Length; var++) {
				// A letter whose number is 10 adds two digits, so the final length depends on the
				// draw.
				gs = gs.Replace (g1 [var].ToUpper (), zjhm1 [var]);
			}
			for (int var = 0; var < k1.Length; var++) {
				gs = gs.Replace (k1 [var].ToUpper (), zjhm1 [var]);
			}
			for (int var = 0; var < w1.Length; var++) {
				gs = gs.Replace (w1 [var].ToUpper (), zjhm1 [var]);
			}
			// Dashes are dropped and the first seven digits kept; a shorter string throws
			// ArgumentOutOfRangeException, and any letter left over makes int.Parse throw.
			gs = gs.Replace ("-", "").Substring (0, 7);

			int cur_gs = int.Parse (gs);
			// The seven-digit value is reduced modulo 52656 to pick a row of the table.
			int pk_s = cur_gs % 52656;

			// The chosen row is a comma-joined draw, returned split into its numbers.
			string pk10_str = ychm_all_static [pk_s];

			return pk10_str.Split (',');
		}

		/// <summary>
		/// Same substitution as getychm_all but keeps every digit and parses it as a long, so more
		/// than eighteen digits can overflow.
		/// </summary>
		public static string[] getychm (string zjhm, string gs)
		{
			//gs公式解码

			string[] g1 = new string[10] {
				"g",
				"a",
				"c",
				"e",
				"f",
				"b",
				"h",
				"i",
				"d",
				"j"
			};
			string[] k1 = new string[10] {
				"k",
				"l",
				"m",
				"n",
				"o",
				"p",
				"q",
				"s",
				"t",
				"u"
			};
			string[] w1 = new string[6] {
				"v",
				"w",
				"x",
				"y",
				"z",
				"r"
			};
			string[] zjhm1 = zjhm.Split (',');
			for (int var = 0; var < g1.Length; var++) {
				gs = gs.Replace (g1 [var].ToUpper (), zjhm1 [var]);
			}
			for (int var = 0; var < k1.Length; var++) {
				gs = gs.Replace (k1 [var].ToUpper (), zjhm1 [var]);
			}
			for (int var = 0; var < w1.Length; var++) {
				gs = gs.Replace (w1 [var].ToUpper (), zjhm1 [var]);
			}
			// After substitution only digits may remain, otherwise long.Parse throws
			// FormatException.
			gs = gs.Replace ("-", "");

			string cur_pk = "";
			long x = long.Parse (gs);
			// Example: a formula that becomes "1037521" picks row 1037521 % 52656 = 37057.
			long y = x % 52656;

			cur_pk = ychm_all_static [y];
			return cur_pk.Split (',');
		}

		/// <summary>
		/// Turns one table draw allhm into the predicted set for the play type named in tree_tag,
		/// usually maxint numbers sorted ascending as strings; branches are matched with IndexOf,
		/// so the first tag found in tree_tag wins, and an unknown tag returns an empty array.
		/// </summary>
		public static string[] getintychm (string tree_tag, string[] allhm, int maxint)
		{
			//							12345678910 
			string[] ret_hm = new string[0];

			//前几
			if (tree_tag.IndexOf ("Tree_1_d_") >= 0) {
				//取前10个

				string[] tyc = new string[allhm.Length * 2];
				//合并成20个
				allhm.CopyTo (tyc, 0);
				// Two copies of the draw back to back let a window that starts near the end wrap
				// to the front.
				allhm.CopyTo (tyc, allhm.Length);

				//几部曲(maxint取开ks,next取qis,used 从next开始取几个，safter取后面几位，sort排序)

				int next = int.Parse (tree_tag.Replace ("Tree_1_d_", "")) - 1;

				// Tree_1_d: maxint numbers from position next. Draw 3,7,1,9,2,10,5,8,6,4 with tag
				// Tree_1_d_9 and maxint 4 takes 6,4,3,7 and returns 3,4,6,7.
				int[] used = new int[maxint];

				int safter = 0;
				for (int cur_i = next; cur_i < next + maxint; cur_i++) {
					used [safter] = int.Parse (tyc [cur_i]);
					safter++;
				}

				Array.Sort (used);
				ret_hm = IntarrayToStirn (used);

				return ret_hm;

			} else if (tree_tag.IndexOf ("Tree_1_s_") >= 0) {		//前几跳
			
				string[] tyc = new string[allhm.Length * 2];
				//合并成20个
				allhm.CopyTo (tyc, 0);
				allhm.CopyTo (tyc, allhm.Length);

				// Tree_1_s takes 10−maxint numbers from the window and returns every other number
				// of the draw, so the result has maxint numbers.
				int[] istotring = StringarrayToInt (allhm);

				//几部曲(maxint取开ks,next取qis,used 从next开始取几个，safter取后面几位，sort排序)
				int next = int.Parse (tree_tag.Replace ("Tree_1_s_", "")) - 1;

				// maxint above 10 gives a negative size and throws OverflowException.
				int[] used = new int[10 - maxint];

				int safter = 0;
				for (int cur_i = next; cur_i < next + (10 - maxint); cur_i++) {

					used [safter] = int.Parse (tyc [cur_i]);
					safter++;

				}
				//临时对象
				var temp_numbers = istotring.Except (used);

				// Same draw, tag Tree_1_s_1 and maxint 7: the window 3,7,1 is removed, leaving
				// 2,4,5,6,8,9,10.
				int[] usedt = new int[temp_numbers.Count ()];

				int safter1 = 0;
				foreach (int it in temp_numbers) {
					usedt [safter1] = it;
					safter1++;
				}

				Array.Sort (usedt);
				ret_hm = IntarrayToStirn (usedt);
				return ret_hm;

			} else if (tree_tag.IndexOf ("Tree_2_d_") >= 0) {	//前几大小


				string[] ret_dd = new string[1];

				int next = int.Parse (tree_tag.Replace ("Tree_2_d_", "")) - 1;

				// Tree_2_d returns one value: 大 above 5, 小 otherwise, for the number at position
				// next.
				int pk10_cur_hm = int.Parse (allhm [next]);

				if (pk10_cur_hm > 5) {
					ret_dd [0] = "大";
				} else {
					ret_dd [0] = "小";
				}

				return ret_dd;
			
			
			} else if (tree_tag.IndexOf ("Tree_3_d_") >= 0) {	//前几单双

				string[] ret_dd = new string[1];

				int next = int.Parse (tree_tag.Replace ("Tree_3_d_", "")) - 1;

				// Tree_3_d returns 双 for an even number and 单 for an odd one.
				int pk10_cur_hm = int.Parse (allhm [next]);

				if (pk10_cur_hm % 2 == 0) {
					ret_dd [0] = "双";
				} else {
					ret_dd [0] = "单";
				}

				return ret_dd;


			} else if (tree_tag.IndexOf ("Tree_4_d_") >= 0) {		// 冠亚和大小单双
				// Tree_4_d: below 10 a forward window starting at next−2; from 20 a window over
				// the reversed draw; from 30 fixed windows at 1, 2 or 3.
				int next = int.Parse (tree_tag.Replace ("Tree_4_d_", ""));

				if (next < 10) {	//前几和

					int[] pko = new int[maxint];
					int pko_i = 0;
					string[] tyc = new string[allhm.Length * 2];
					//合并成20个
					allhm.CopyTo (tyc, 0);
					allhm.CopyTo (tyc, allhm.Length);

					// Tag Tree_4_d_3 with maxint 2 reads tyc[1] and tyc[2]; a tag below 2 gives a
					// negative index and throws.
					for (int cur_i = next - 2; cur_i < next + maxint - 2; cur_i++) {
						pko [pko_i] = int.Parse (tyc [cur_i]);
						pko_i++;
					}
					//排序后传回去。方便后续调用

					Array.Sort (pko);

					ret_hm = IntarrayToStirn (pko);

					return ret_hm;

				} else {

					next = next - 20;
					if (next < 10) {	//前几尾
						int[] pko = new int[maxint];
						int pko_i = 0;
						// Reverses allhm in place, so the caller's array is changed as well.
						Array.Reverse (allhm);

						string[] tyc = new string[allhm.Length * 2];
						//合并成20个
						allhm.CopyTo (tyc, 0);
						allhm.CopyTo (tyc, allhm.Length);
						for (int cur_i = next - 2; cur_i < next + maxint - 2; cur_i++) {
							pko [pko_i] = int.Parse (tyc [cur_i]);
							pko_i++;
						}
						Array.Sort (pko);
						ret_hm = IntarrayToStirn (pko);
						return ret_hm;

					} else {
						next = next - 10;
						int[] pko = new int[maxint];
						int pko_i = 0;
						string[] tyc = new string[allhm.Length * 2];
						//合并成20个
						allhm.CopyTo (tyc, 0);
						allhm.CopyTo (tyc, allhm.Length);
						// Values 31 and 32 start the window at 1 and 2, and any other value at 30
						// or above starts it at 3.
						if (next == 1) {	//冠亚和
							for (int cur_i = 1; cur_i < 1 + maxint; cur_i++) {
								pko [pko_i] = int.Parse (tyc [cur_i]);
								pko_i++;
							}
							Array.Sort (pko);
							ret_hm = IntarrayToStirn (pko);
							return ret_hm;
						} else if (next == 2) {	//亚军和

							for (int cur_i = 2; cur_i < 2 + maxint; cur_i++) {
								pko [pko_i] = int.Parse (tyc [cur_i]);
								pko_i++;
							}
							Array.Sort (pko);
							ret_hm = IntarrayToStirn (pko);
							return ret_hm;
						} else {	//季军和
							for (int cur_i = 3; cur_i < 3 + maxint; cur_i++) {
								pko [pko_i] = int.Parse (tyc [cur_i]);
								pko_i++;
							}
							Array.Sort (pko);
							ret_hm = IntarrayToStirn (pko);
							return ret_hm;
						}
					
					}

				}

			} else if (tree_tag.IndexOf ("Tree_4_s_") >= 0) {		// 冠亚和跳
				int next = int.Parse (tree_tag.Replace ("Tree_4_s_", ""));

				if (next < 10) {	//前几和

					int[] pko = new int[maxint];
					int pko_i = 0;
					// Tree_4_s reverses the draw for values below 10 and reads forward from
					// value−22 above them, the mirror of Tree_4_d.
					Array.Reverse (allhm);

					string[] tyc = new string[allhm.Length * 2];
					//合并成20个
					allhm.CopyTo (tyc, 0);
					allhm.CopyTo (tyc, allhm.Length);
					for (int cur_i = next - 2; cur_i < next + maxint - 2; cur_i++) {
						pko [pko_i] = int.Parse (tyc [cur_i]);
						pko_i++;
					}
					Array.Sort (pko);

					ret_hm = IntarrayToStirn (pko);
					return ret_hm;

				} else {
					next = next - 20;
				
					int[] pko = new int[maxint];
					int pko_i = 0;

					string[] tyc = new string[allhm.Length * 2];
					//合并成20个
					allhm.CopyTo (tyc, 0);
					allhm.CopyTo (tyc, allhm.Length);
					for (int cur_i = next - 2; cur_i < next + maxint - 2; cur_i++) {
						pko [pko_i] = int.Parse (tyc [cur_i]);
						pko_i++;
					}
					Array.Sort (pko);

					ret_hm = IntarrayToStirn (pko);
					return ret_hm;
				}


			} else if (tree_tag.IndexOf ("Tree_5_d_") >= 0) {		// 前几首尾跳码
				int next = int.Parse (tree_tag.Replace ("Tree_5_d_", ""));
				if (next <= 10) {//1~10,代表前几首位

					// Tree_5_d 1 to 10: reversing the doubled draw gives the reversed draw twice,
					// and the window starts at next−1.
					next--;
					//判断该选多少个

					string[] ret_tyc = new string[maxint];
					int[] ret_arry = new int[maxint];

					string[] tyc = new string[allhm.Length * 2];
					//合并成20个
					allhm.CopyTo (tyc, 0);
					allhm.CopyTo (tyc, allhm.Length);

					//先倒序
					Array.Reverse (tyc);
					int ret_i = 0;
					for (int here = next; here < next + maxint; here++) {
						ret_arry [ret_i] = int.Parse (tyc [here]);
						ret_i++;
					}

					Array.Sort (ret_arry);
					ret_tyc = IntarrayToStirn (ret_arry);
					return ret_tyc;

				} else if (next >= 11 && next < 19) {//前几位，这玩意存在单号位置haveing的问题

					// Values 11 to 18 read the reversed draw from next−11; 19 to 21 fall to the
					// last branch.
					next = next - 10;
					string[] ret_tyc = new string[maxint];
					int[] ret_arry = new int[maxint];

					string[] tyc = new string[allhm.Length * 2];
					//合并成20个
					allhm.CopyTo (tyc, 0);
					allhm.CopyTo (tyc, allhm.Length);

					//先倒序
					Array.Reverse (tyc);
					int ret_i = 0;

					//这里就最后的1开始了,因为是倒序
					for (int here = next -1; here < next - 1+ maxint; here++) {
						ret_arry [ret_i] = int.Parse (tyc [here]);
						ret_i++;
					}

					Array.Sort (ret_arry);
					ret_tyc = IntarrayToStirn (ret_arry);
					return ret_tyc;



				} else if (next >= 22 && next <= 29) {//尾首跳码

					// Values 22 to 29 read the forward draw from next−22.
					next = next - 20;
					string[] ret_tyc = new string[maxint];
					int[] ret_arry = new int[maxint];

					string[] tyc = new string[allhm.Length * 2];
					//合并成20个
					allhm.CopyTo (tyc, 0);
					allhm.CopyTo (tyc, allhm.Length);

					int ret_i = 0;
					for (int here = next-2; here < next +maxint-2; here++) {
						ret_arry [ret_i] = int.Parse (tyc [here]);
						ret_i++;
					}

					Array.Sort (ret_arry);
					ret_tyc = IntarrayToStirn (ret_arry);
					return ret_tyc;

				} else {


					string[] ret_tyc = new string[maxint];
					int[] ret_arry = new int[maxint];

					string[] tyc = new string[allhm.Length * 2];
					//合并成20个
					allhm.CopyTo (tyc, 0);
					allhm.CopyTo (tyc, allhm.Length);

					//先倒序
					Array.Reverse (tyc);
					int ret_i = 0;
					// Value 30 starts at index 1 of the reversed draw, 31 at 2, and any other
					// remaining value at 3.
					if (next == 30) {//首一

						for (int here = 1; here < 1 + maxint; here++) {
							ret_arry [ret_i] = int.Parse (tyc [here]);
							ret_i++;
						}

						Array.Sort (ret_arry);
						ret_tyc = IntarrayToStirn (ret_arry);
						return ret_tyc;

					} else if (next == 31) {//首二

						for (int here = 2; here < 2 + maxint; here++) {
							ret_arry [ret_i] = int.Parse (tyc [here]);
							ret_i++;
						}
						Array.Sort (ret_arry);
						ret_tyc = IntarrayToStirn (ret_arry);
						return ret_tyc;


					} else {//首三

						for (int here = 3; here < 3 + maxint; here++) {
							ret_arry [ret_i] = int.Parse (tyc [here]);
							ret_i++;
						}

						Array.Sort (ret_arry);
						ret_tyc = IntarrayToStirn (ret_arry);
						return ret_tyc;
					}


				}



			} else if (tree_tag.IndexOf ("Tree_6_d_") >= 0) {//前几冠龙虎
				//传入值例如：1000,0100,0010,0001,0000怎么玩都是54321的关系
				int next = int.Parse (tree_tag.Replace ("Tree_6_d_", ""));
				//如果是冠龙，统计冠军和第十名的大小
				string first_hm = allhm [0];
				// Tree_6_d pairs position next with its mirror from the end (1 with 10 through 5
				// with 6) and returns the single 龙 or 虎 from IslongHu; other values keep the first
				// pair.
				string last_hm = allhm [9];

				//如果是亚龙，统计亚军与第九名的大小
				if (next == 2) {
					first_hm = allhm [1];
					last_hm = allhm [8];
				}
				//如果是季龙，统计季军与第八名的大小
				if (next == 3) {
					first_hm = allhm [2];
					last_hm = allhm [7];
				}
				//如果是四龙，统计第四名与第七名的大小
				if (next == 4) {
					first_hm = allhm [3];
					last_hm = allhm [6];
				}
				//如果是五龙，统计第五名与第六名的大小
				if (next == 5) {
					first_hm = allhm [4];
					last_hm = allhm [5];
				}

				string[] ret_arry = new string[1] { IslongHu (first_hm, last_hm) };
				return ret_arry;

			} else if (tree_tag.IndexOf ("Tree_7_d_") >= 0) {

				//该chamg游戏，数字到10
				int next = int.Parse (tree_tag.Replace ("Tree_7_d_", ""));
				// Tree_7_d returns the first next numbers sorted and ignores maxint; next above 10
				// throws IndexOutOfRangeException.
				string[] ret_dd = new string[next];
				for (int cur_s = 0; cur_s < next; cur_s++) {
					ret_dd [cur_s] = allhm [cur_s];
				}
				int[] ret_ddi = StringarrayToInt (ret_dd);
				Array.Sort (ret_ddi);
				return IntarrayToStirn (ret_ddi);

			} else if (tree_tag.IndexOf ("Tree_8_d_") >= 0) {
				int next = int.Parse (tree_tag.Replace ("Tree_8_d_", ""));

				//如果是前三
				if (next == 1) {
					string[] ret_dd = new string[maxint];
					int[] pko = new int[maxint];
					string[] tyc = new string[allhm.Length * 2];
					//合并成20个
					allhm.CopyTo (tyc, 0);
					allhm.CopyTo (tyc, allhm.Length);

					// Tree_8_d: 1 takes maxint numbers from index 3, 2 from index 2, 3 and 4 the
					// same over the reversed draw; any other value falls through to the empty
					// result.
					for (int pko_i = 0, cur_i = 3; cur_i < 3 + maxint; cur_i++) {
						pko [pko_i] = int.Parse (tyc [cur_i]);
						pko_i++;
					}
					Array.Sort (pko);
					ret_hm = IntarrayToStirn (pko);
					return ret_hm;
				}
				//如果是前二
				if (next == 2) {
					string[] ret_dd = new string[maxint];
					int[] pko = new int[maxint];
					string[] tyc = new string[allhm.Length * 2];
					//合并成20个
					allhm.CopyTo (tyc, 0);
					allhm.CopyTo (tyc, allhm.Length);

					for (int pko_i = 0, cur_i = 2; cur_i < 2 + maxint; cur_i++) {
						pko [pko_i] = int.Parse (tyc [cur_i]);
						pko_i++;
					}
					Array.Sort (pko);
					ret_hm = IntarrayToStirn (pko);
					return ret_hm;
				}
				//如果是后三
				if (next == 3) {
					string[] ret_dd = new string[maxint];
					int[] pko = new int[maxint];
					string[] tyc = new string[allhm.Length * 2];

					//合并成20个
					allhm.CopyTo (tyc, 0);
					allhm.CopyTo (tyc, allhm.Length);
					Array.Reverse (tyc);

					for (int pko_i = 0, cur_i = 3; cur_i < 3 + maxint; cur_i++) {
						pko [pko_i] = int.Parse (tyc [cur_i]);
						pko_i++;
					}
					Array.Sort (pko);
					ret_hm = IntarrayToStirn (pko);
					return ret_hm;
				}
				//如果是后二
				if (next == 4) {
					string[] ret_dd = new string[maxint];
					int[] pko = new int[maxint];
					string[] tyc = new string[allhm.Length * 2];

					//合并成20个
					allhm.CopyTo (tyc, 0);
					allhm.CopyTo (tyc, allhm.Length);
					Array.Reverse (tyc);

					for (int pko_i = 0, cur_i = 2; cur_i < 2 + maxint; cur_i++) {
						pko [pko_i] = int.Parse (tyc [cur_i]);
						pko_i++;
					}
					Array.Sort (pko);
					ret_hm = IntarrayToStirn (pko);
					return ret_hm;
				}
			} else if (tree_tag.IndexOf ("Tree_9_d_") >= 0) {//前几和尾


				int next = int.Parse (tree_tag.Replace ("Tree_9_d_", ""));
				if (next < 6) {

					string[] ret_dd = new string[maxint];
					int[] pko = new int[maxint];

					string[] tyc = new string[allhm.Length * 2];
					//合并成20个
					allhm.CopyTo (tyc, 0);
					allhm.CopyTo (tyc, allhm.Length);

					for (int pko_i = 0, cur_i = next; cur_i < next + maxint; cur_i++) {
						// Tree_9_d subtracts 1 from each picked number, so results run 0 to 9;
						// below 6 the window starts at next, otherwise at next−5 over the reversed
						// draw.
						pko [pko_i] = int.Parse (tyc [cur_i]) - 1;
						pko_i++;
					}
					Array.Sort (pko);
					ret_hm = IntarrayToStirn (pko);
					return ret_hm;

				} else {

					next = next - 5;

					string[] ret_dd = new string[maxint];
					int[] pko = new int[maxint];
					string[] tyc = new string[allhm.Length * 2];
					//合并成20个
					allhm.CopyTo (tyc, 0);
					allhm.CopyTo (tyc, allhm.Length);
					Array.Reverse (tyc);
					for (int pko_i = 0, cur_i = next; cur_i < next + maxint; cur_i++) {
						pko [pko_i] = int.Parse (tyc [cur_i]) - 1;
						pko_i++;
					}
					Array.Sort (pko);
					ret_hm = IntarrayToStirn (pko);
					return ret_hm;
				
				}


			} else if (tree_tag.IndexOf ("Tree_9_s_") >= 0) {//前几跳和尾

				int next = int.Parse (tree_tag.Replace ("Tree_9_s_", ""));
				if (next < 6) {
					// Tree_9_s shifts the start by one and swaps the direction used by Tree_9_d:
					// reversed below 6, forward otherwise.
					next = next + 1;
					string[] ret_dd = new string[maxint];
					int[] pko = new int[maxint];
					string[] tyc = new string[allhm.Length * 2];
					//合并成20个
					allhm.CopyTo (tyc, 0);
					allhm.CopyTo (tyc, allhm.Length);
					Array.Reverse (tyc);
					for (int pko_i = 0, cur_i = next; cur_i < next + maxint; cur_i++) {
						pko [pko_i] = int.Parse (tyc [cur_i]) - 1;
						pko_i++;
					}
					Array.Sort (pko);
					ret_hm = IntarrayToStirn (pko);
					return ret_hm;
				} else {
					next = next - 5 + 1;
					string[] ret_dd = new string[maxint];
					int[] pko = new int[maxint];
					string[] tyc = new string[allhm.Length * 2];
					//合并成20个
					allhm.CopyTo (tyc, 0);
					allhm.CopyTo (tyc, allhm.Length);
					for (int pko_i = 0, cur_i = next; cur_i < next + maxint; cur_i++) {
						pko [pko_i] = int.Parse (tyc [cur_i]) - 1;
						pko_i++;
					}
					Array.Sort (pko);
					ret_hm = IntarrayToStirn (pko);
					return ret_hm;

				}

			} else if (tree_tag.IndexOf ("Tree_10_d_") >= 0) {//前几和尾和


				int next = int.Parse (tree_tag.Replace ("Tree_10_d_", ""));
				if (next < 6) {
					string[] ret_dd = new string[maxint];
					int[] pko = new int[maxint];

					string[] rand_ss;
					//此处对数值进行解密

					string ss = "";
					// Tree_10_d chooses a configured list by next (1 to 5), or by next−5 for
					// larger values.
					if (next == 1) {
						ss = Conf.Rand_h2 [1];
					}
					if (next == 2) {
						ss = Conf.Rand_h3 [1];
					}
					if (next == 3) {
						ss = Conf.Rand_h4 [1];
					}
					if (next == 4) {
						ss = Conf.Rand_h5 [1];
					}
					if (next == 5) {
						ss = Conf.Rand_h6 [1];
					}

					// The draw joined without commas has at least eleven digits, so the first
					// seven always exist; e.g. 3,7,1,9,2,10,... gives 3719210.
					rand_ss = ss.Split (',');

					//把66665678进行除余
					int chu_sim = int.Parse (string.Join ("", allhm).Substring (0, 7));
					//一共有多少号
					int yugx = chu_sim % rand_ss.Length;

					// The start index is that seven-digit value modulo the list length, and the
					// doubled list lets the maxint picks wrap to the front.
					string[] tyc = new string[rand_ss.Length * 2];
					//合并成20个
					rand_ss.CopyTo (tyc, 0);
					rand_ss.CopyTo (tyc, rand_ss.Length);

					for (int cur_i = 0; cur_i < maxint; cur_i++) {
						pko [cur_i] = int.Parse (tyc [yugx + cur_i]);
					}
					Array.Sort (pko);
					ret_hm = IntarrayToStirn (pko);

					return ret_hm;
				} else {
					next = next - 5;
					string[] ret_dd = new string[maxint];
					int[] pko = new int[maxint];

					string[] rand_ss;
					//此处对数值进行解密

					string ss = "";
					if (next == 1) {
						ss = Conf.Rand_h2 [1];
					}
					if (next == 2) {
						ss = Conf.Rand_h3 [1];
					}
					if (next == 3) {
						ss = Conf.Rand_h4 [1];
					}
					if (next == 4) {
						ss = Conf.Rand_h5 [1];
					}
					if (next == 5) {
						ss = Conf.Rand_h6 [1];
					}

					rand_ss = ss.Split (',');

					//把66665678进行除余
					int chu_sim = int.Parse (string.Join ("", allhm).Substring (0, 7));
					//一共有多少号
					int yugx = chu_sim % rand_ss.Length;

					string[] tyc = new string[rand_ss.Length * 2];
					//合并成20个
					rand_ss.CopyTo (tyc, 0);
					rand_ss.CopyTo (tyc, rand_ss.Length);
					// The upper variant reads the doubled list reversed, from the same start
					// index.
					Array.Reverse (tyc);
					for (int cur_i = 0; cur_i < maxint; cur_i++) {
						pko [cur_i] = int.Parse (tyc [yugx + cur_i]);
					}
					Array.Sort (pko);
					ret_hm = IntarrayToStirn (pko);

					return ret_hm;
				}



			} else if (tree_tag.IndexOf ("Tree_10_s_") >= 0) {//前几和尾和

				int next = int.Parse (tree_tag.Replace ("Tree_10_s_", ""));
				if (next < 6) {
					string[] ret_dd = new string[maxint];
					int[] pko = new int[maxint];

					string[] rand_ss;
					//此处对数值进行解密

					string ss = "";
					if (next == 1) {
						ss = Conf.Rand_h2 [1];
					}
					if (next == 2) {
						ss = Conf.Rand_h3 [1];
					}
					if (next == 3) {
						ss = Conf.Rand_h4 [1];
					}
					if (next == 4) {
						ss = Conf.Rand_h5 [1];
					}
					if (next == 5) {
						ss = Conf.Rand_h6 [1];
					}

					rand_ss = ss.Split (',');

					//把66665678进行除余
					int chu_sim = int.Parse (string.Join ("", allhm).Substring (0, 7));
					//一共有多少号
					int yugx = chu_sim % rand_ss.Length;

					string[] tyc = new string[rand_ss.Length * 2];
					//合并成20个
					rand_ss.CopyTo (tyc, 0);
					rand_ss.CopyTo (tyc, rand_ss.Length);
					// Tree_10_s mirrors Tree_10_d: reversed list for values below 6, forward list
					// otherwise.
					Array.Reverse (tyc);
					for (int cur_i = 0; cur_i < maxint; cur_i++) {
						pko [cur_i] = int.Parse (tyc [yugx + cur_i]);
					}
					Array.Sort (pko);
					ret_hm = IntarrayToStirn (pko);

					return ret_hm;
				} else {
					next = next - 5;
					string[] ret_dd = new string[maxint];
					int[] pko = new int[maxint];

					string[] rand_ss;
					//此处对数值进行解密

					string ss = "";
					if (next == 1) {
						ss = Conf.Rand_h2 [1];
					}
					if (next == 2) {
						ss = Conf.Rand_h3 [1];
					}
					if (next == 3) {
						ss = Conf.Rand_h4 [1];
					}
					if (next == 4) {
						ss = Conf.Rand_h5 [1];
					}
					if (next == 5) {
						ss = Conf.Rand_h6 [1];
					}

					rand_ss = ss.Split (',');

					//把66665678进行除余
					int chu_sim = int.Parse (string.Join ("", allhm).Substring (0, 7));
					//一共有多少号
					int yugx = chu_sim % rand_ss.Length;

					string[] tyc = new string[rand_ss.Length * 2];
					//合并成20个
					rand_ss.CopyTo (tyc, 0);
					rand_ss.CopyTo (tyc, rand_ss.Length);

					for (int cur_i = 0; cur_i < maxint; cur_i++) {
						pko [cur_i] = int.Parse (tyc [yugx + cur_i]);
					}
					Array.Sort (pko);
					ret_hm = IntarrayToStirn (pko);

					return ret_hm;
				}

			} else if (tree_tag.IndexOf ("Tree_11_d_") >= 0) {
			
				int next = int.Parse (tree_tag.Replace ("Tree_11_d_", ""));
				if (next < 6) {
					string[] ret_dd = new string[maxint];
					int[] pko = new int[maxint];
					string[] tyc = new string[allhm.Length * 2];
					//合并成20个
					allhm.CopyTo (tyc, 0);
					allhm.CopyTo (tyc, allhm.Length);

					//先去掉10数组
					string[] hm_10 = new string[18];
					// The doubled draw holds "10" twice, so dropping it leaves exactly 18 numbers
					// for the 18-slot array.
					int hm_10_Index = 0;
					for(int cur_h=0;cur_h<tyc.Length;cur_h++)
					{
						if (tyc [cur_h] != "10") {
							hm_10 [hm_10_Index] = tyc [cur_h];
							hm_10_Index++;
						}
					}



					//前几差
					int pko_index = 0;
					// Tree_11_d takes maxint of those numbers starting at next; a window past
					// index 17 throws.
					for (int cur_i = next; cur_i < next + maxint; cur_i++) {
						pko [pko_index] = int.Parse (hm_10 [cur_i]) ;
						pko_index++;
					}
					Array.Sort (pko);
					ret_hm = IntarrayToStirn (pko);
					return ret_hm;


				} else {
				
					// Values 6 and up start at next−5 in the reversed, 10-free sequence.
					next = next -5;

					string[] ret_dd = new string[maxint];
					int[] pko = new int[maxint];
					string[] tyc = new string[allhm.Length * 2];
					//合并成20个
					allhm.CopyTo (tyc, 0);
					allhm.CopyTo (tyc, allhm.Length);

					//先倒序
				    Array.Reverse(tyc);
					//先去掉10数组
					string[] hm_10 = new string[18];
					int hm_10_Index = 0;
					for(int cur_h=0;cur_h<tyc.Length;cur_h++)
					{
						if (tyc [cur_h] != "10") {
							hm_10 [hm_10_Index] = tyc [cur_h];
							hm_10_Index++;
						}
					}



					//前几差
					int pko_index = 0;
					for (int cur_i = next; cur_i < next + maxint; cur_i++) {
						pko [pko_index] = int.Parse (hm_10 [cur_i]) ;
						pko_index++;
					}
					Array.Sort (pko);
					ret_hm = IntarrayToStirn (pko);
					return ret_hm;
				
				}



			} else if (tree_tag.IndexOf ("Tree_11_s_") >= 0) {

				int next = int.Parse (tree_tag.Replace ("Tree_11_s_", ""));
				if (next < 6) {
					// Tree_11_s starts one place later and reverses the direction used by
					// Tree_11_d.
					next = next + 1;
					string[] ret_dd = new string[maxint];
					int[] pko = new int[maxint];
					string[] tyc = new string[allhm.Length * 2];
					//合并成20个
					allhm.CopyTo (tyc, 0);
					allhm.CopyTo (tyc, allhm.Length);

					//先倒序
					Array.Reverse(tyc);

					//先去掉10数组
					string[] hm_10 = new string[18];
					int hm_10_Index = 0;
					for(int cur_h=0;cur_h<tyc.Length;cur_h++)
					{
						if (tyc [cur_h] != "10") {
							hm_10 [hm_10_Index] = tyc [cur_h];
							hm_10_Index++;
						}
					}


					//前几跳差
					int pko_index = 0;
					for (int cur_i = next; cur_i < next + maxint; cur_i++) {
						pko [pko_index] = int.Parse (hm_10 [cur_i]) ;
						pko_index++;
					}
					Array.Sort (pko);
					ret_hm = IntarrayToStirn (pko);
					return ret_hm;
				} else {
					next = next - 5 + 1;

					string[] ret_dd = new string[maxint];
					int[] pko = new int[maxint];
					string[] tyc = new string[allhm.Length * 2];
					//合并成20个
					allhm.CopyTo (tyc, 0);
					allhm.CopyTo (tyc, allhm.Length);


					//先去掉10数组
					string[] hm_10 = new string[18];
					int hm_10_Index = 0;
					for(int cur_h=0;cur_h<tyc.Length;cur_h++)
					{
						if (tyc [cur_h] != "10") {
							hm_10 [hm_10_Index] = tyc [cur_h];
							hm_10_Index++;
						}
					}



					//前几跳差
					int pko_index = 0;
					for (int cur_i = next; cur_i < next + maxint; cur_i++) {
						pko [pko_index] = int.Parse (hm_10 [cur_i]) ;
						pko_index++;
					}
					Array.Sort (pko);
					ret_hm = IntarrayToStirn (pko);
					return ret_hm;

				}
			} else if (tree_tag.IndexOf ("Tree_12_d_") >= 0) {//前几定位和值（冠二和季三）
				
				//如果是冠军二名和,例如：21,20,19,18,17,16,15
				int next = int.Parse (tree_tag.Replace ("Tree_12_d_", ""));
				if(next == 1 || next == 3){
					// Tree_12_d uses the Get_z2 list for values 1 and 3 and the Get_z3 list
					// otherwise.
					string[] hms_1 = Conf.Gl_cf (Conf.Get_z2(), 2);//获取1~10串即:12,13,14,., 21
					List<string> hms_2 = new List<string> ();//获取结果集
					string[] tyc = new string[hms_1.Length * 2];//使用循环数组也就是尾部连接头
					//合并成20个
					hms_1.CopyTo (tyc, 0);
					hms_1.CopyTo (tyc, hms_1.Length);
					//根据开奖号算出取第几个，在21,20,.,就是同时取冠军和亚军的数相乘结果，然后除余26
					int index = (int.Parse (allhm [0])+1) * (int.Parse (allhm [1])+1)*(int.Parse (allhm [2])+1)*(int.Parse (allhm [3])+1) % hms_1.Length;
					// The start is the product of the first four numbers each plus one, modulo the
					// list length; 3,7,1,9 gives 4×8×2×10 = 640.
					for (int i = index; i < index + maxint; i++) {
						int gets = 0;
						//如果超过了1,20长的
						if (i > hms_1.Length) {
							gets = i - hms_1.Length;
						} else {
							gets = i;
						}
						//选前几个.方便看得到，确保字符串是2位数
						if (hms_2.Count < hms_1.Length) {
							// At most one copy of each list entry is taken, padded to two
							// characters (three in the other branch).
							hms_2.Add (tyc [gets].PadLeft (2, '0'));
						} else {
							break;
						}
					}

					ret_hm = hms_2.ToArray ();
					// Sorted as strings; the padding makes that match numeric order for values of
					// the padded width.
					Array.Sort (ret_hm);

					return ret_hm;
				}else{
					string[] hms_1 = Conf.Gl_cf (Conf.Get_z3(), 3);
					List<string> hms_2 = new List<string> ();
					string[] tyc = new string[hms_1.Length * 2];
					//合并成20个
					hms_1.CopyTo (tyc, 0);
					hms_1.CopyTo (tyc, hms_1.Length);
					int index = (int.Parse (allhm [0])+1) * (int.Parse (allhm [1])+1)*(int.Parse (allhm [2])+1)*(int.Parse (allhm [3])+1) % hms_1.Length;
					for (int i = index; i < index + maxint; i++) {
						int gets = 0;
						if (i > hms_1.Length) {
							gets = i - hms_1.Length;
						} else {
							gets = i;
						}
						//选前几个.方便看得到
						if (hms_2.Count < hms_1.Length) {
							hms_2.Add (tyc [gets].PadLeft (3, '0'));
						} else {
							break;
						}
					}

					ret_hm = hms_2.ToArray ();
					Array.Sort (ret_hm);

					return ret_hm;
				}
			}

			// Reached only by tags no branch returns for, giving an empty set.
			return ret_hm;

		}

		/// <summary>
		/// 将中文数字变成查看的数据
		/// </summary>
		/// <returns>The mc.</returns>
		/// <param name="in_int">In int.</param>
		public static string[] Int_To_Mc (int[] in_int)
		{
			string[] ret_hm = new string[in_int.Length];

			for (int in_int_i = 0; in_int_i < in_int.Length; in_int_i++) {
				int cur_mc = in_int [in_int_i];
				switch (cur_mc) {
				case 1:
					ret_hm [in_int_i] = "冠军";
					break;
				case 2:
					ret_hm [in_int_i] = "亚军";
					break;
				case 3:
					ret_hm [in_int_i] = "季军";
					break;
				default:
					ret_hm [in_int_i] = "第" + cur_mc + "名";
					break;
				}
			}
			return ret_hm;
		}

		/// <summary>
		/// 是否中奖
		/// </summary>
		/// <returns><c>true</c> if this instance is zj the specified szjhm ychm; otherwise, <c>false</c>.</returns>
		/// <param name="szjhm">Szjhm.</param>
		/// <param name="ychm">Ychm.</param>
		public static bool IS_ZJ (string tree_tag, string szjhm, string[] ychm)
		{
			// Tests a real draw szjhm against the forecast set ychm for the same tag; an unmatched
			// tag returns false.
			bool retbool = false;
		
			// szjhm_arry is a local copy, so the Array.Reverse calls below change only this check.
			string[] szjhm_arry = szjhm.Split (',');
			//前几，就是直接取前N个
			if (tree_tag.IndexOf ("Tree_1_d_") >= 0) {
				int next = int.Parse (tree_tag.Replace ("Tree_1_d_", "")) - 1;
				// Tree_1_d hits when the number at position next is in the set; draw 3,7,1,...
				// with Tree_1_d_2 hits when "7" is listed.
				if (ychm.Contains (szjhm_arry [next]))
					return true;
				else
					return false;
			}//跳几
			else if (tree_tag.IndexOf ("Tree_1_s_") >= 0) {
				int next = int.Parse (tree_tag.Replace ("Tree_1_s_", "")) - 1;
				// Tree_1_s hits when that number is not in the set.
				if (!ychm.Contains (szjhm_arry [next]))
					return true;
				else
					return false;
			} else if (tree_tag.IndexOf ("Tree_2_d_") >= 0) {
				int next = int.Parse (tree_tag.Replace ("Tree_2_d_", "")) - 1;
				// Tree_2_d compares 大 (above 5) or 小 with the set.
				string dx = int.Parse (szjhm_arry [next]) > 5 ? "大" : "小";
				if (ychm.Contains (dx))
					return true;
				else
					return false;
			} else if (tree_tag.IndexOf ("Tree_3_d_") >= 0) {
				int next = int.Parse (tree_tag.Replace ("Tree_3_d_", "")) - 1;
				// Tree_3_d compares 双 or 单 with the set.
				string ds = int.Parse (szjhm_arry [next]) % 2 == 0 ? "双" : "单";

				if (ychm.Contains (ds))
					return true;
				else
					return false;
			} else if (tree_tag.IndexOf ("Tree_4_d_") >= 0) {// 冠亚和大小单双
				int next = int.Parse (tree_tag.Replace ("Tree_4_d_", ""));

				if (next < 10) {	//前几和

					// Below 10: a hit if any of the first next numbers is in the set; Tree_4_d_3
					// checks the first three.
					string[] t1 = new string[next];
					for (int cur_i = 0; cur_i < next; cur_i++) {
						t1 [cur_i] = szjhm_arry [cur_i];
					}

					foreach (string hm in t1) {
						if (ychm.Contains (hm))
							return true;
					}

					return false;

				} else {

					next = next - 20;
					if (next < 10) {	//前几尾

						string[] t1 = new string[next];
						// Values 20 to 29 check the last value−20 numbers.
						Array.Reverse (szjhm_arry);
						for (int cur_i = 0; cur_i < next; cur_i++) {
							t1 [cur_i] = szjhm_arry [cur_i];
						}

						foreach (string hm in t1) {
							if (ychm.Contains (hm))
								return true;
						}
						return false;

					} else {
						next = next - 10;
						string[] t1;
						if (next == 1) {	//冠亚和

							// Value 31 checks positions 2 to 9, 32 checks 3 to 8, and any other
							// value at 30 or more checks 4 to 7.
							t1 = new string[8] {
								szjhm_arry [1],
								szjhm_arry [2],
								szjhm_arry [3],
								szjhm_arry [4],
								szjhm_arry [5],
								szjhm_arry [6],
								szjhm_arry [7],
								szjhm_arry [8]
							};

						} else if (next == 2) {	//亚军和

							t1 = new string[6] {
								szjhm_arry [2],
								szjhm_arry [3],
								szjhm_arry [4],
								szjhm_arry [5],
								szjhm_arry [6],
								szjhm_arry [7]
							};
						
						} else {	//季军和
						
							t1 = new string[4] {
								szjhm_arry [3],
								szjhm_arry [4],
								szjhm_arry [5],
								szjhm_arry [6]
							};
						
						}

						foreach (string hm in t1) {
							if (ychm.Contains (hm))
								return true;
						}
						return false;
					}

				}

			} else if (tree_tag.IndexOf ("Tree_4_s_") >= 0) {		// 冠亚和跳码
				int next = int.Parse (tree_tag.Replace ("Tree_4_s_", ""));

				if (next < 10) {	//前几跳和

					string[] t1 = new string[next];
					for (int cur_i = 0; cur_i < next; cur_i++) {
						t1 [cur_i] = szjhm_arry [cur_i];
					}
					// Tree_4_s inverts the test: a hit only when none of the checked numbers is in
					// the set.
					foreach (string hm in t1) {
						if (ychm.Contains (hm))
							return false;
					}

					return true;

				} else {
					next = next - 20;

					string[] t1 = new string[next];
					Array.Reverse (szjhm_arry);
					for (int cur_i = 0; cur_i < next; cur_i++) {
						t1 [cur_i] = szjhm_arry [cur_i];
					}

					foreach (string hm in t1) {
						if (ychm.Contains (hm))
							return false;
					}
					return true;


				}


			} else if (tree_tag.IndexOf ("Tree_5_d_") >= 0) {		// 前几首尾跳码
				int next = int.Parse (tree_tag.Replace ("Tree_5_d_", ""));
				if (next <= 10) {//1~10

					//1~10,代表前几首位

					//判断该选多少个
					//先判断该选多少个
					int[] yz_hms = new int[1];
					//先倒叙取出公式
					for (int cur_i = 0; cur_i < szjhm_arry.Length; cur_i++) {
						// Tree_5_d 1 to 10 finds where number next was drawn: in 3,7,1,9,...
						// number 9 is at position 4, and "4" must be in the set.
						if (szjhm_arry [cur_i] == string.Concat(next)) {
							yz_hms [0] = cur_i + 1;
						}
					}

					string[] gets_hm = IntarrayToStirn (yz_hms);

					//先判断在中奖条件里面有没有这些号码
					foreach (string retone in gets_hm) {
						foreach (string ychmone in ychm) {
							if (ychmone == retone)
								return true;
						}
					}
					return false;

				} else if (next >= 11 && next < 19) {//前几位，这玩意存在单号位置haveing的问题

					next = next - 10;

					//判断该选多少个
					//先判断该选多少个
					int[] yz_hms = new int[next + 1];

					int int_yz_hms = 0; 

					// Values 11 to 18 collect the positions of numbers 1 to k+1 (k = value−10) and
					// hit when any of them is in the set.
					for (int cur_i = 0; cur_i < szjhm_arry.Length; cur_i++) {
					
						//又因为开奖号不存在0的原因，所以在here的时候也应该调用到
						for (int here = 1; here <= next + 1; here++) {
                            //先倒叙取出公式
                            if (szjhm_arry[cur_i] == string.Concat(here))
                            {
                                yz_hms[int_yz_hms] = cur_i + 1;
                                int_yz_hms++;
                            }
                        }
					}

					string[] gets_hm = IntarrayToStirn (yz_hms);
					//先判断在中奖条件里面有没有这些号码
					foreach (string retone in gets_hm) {
						foreach (string ychmone in ychm) {
							if (ychmone == retone)
								return true;
						}
					}
					return false;




				} else if (next >= 22 && next <= 29) {//尾首跳码

					//尾首跳码

					next = next - 20;


					//判断该选多少个
					//先判断该选多少个
					int[] yz_hms = new int[next ];

					int int_yz_hms = 0;
					Array.Reverse (szjhm_arry);
					for (int cur_i = 0; cur_i < szjhm_arry.Length; cur_i++) {
						//先倒叙取出公式
						for (int here = 10; here > 10-next; here--) {
                            if (szjhm_arry[cur_i] == string.Concat(here))
                            {
                                // The reversed index cur_i maps back to the original 1-based
                                // position 10−cur_i, for numbers from 10 down to 11−k.
                                yz_hms[int_yz_hms] = 10 - cur_i;
                                int_yz_hms++;
                            }
                        }
					}

					string[] gets_hm = IntarrayToStirn (yz_hms);
					//先判断在中奖条件里面有没有这些号码
					foreach (string retone in gets_hm) {
						foreach (string ychmone in ychm) {
							if (ychmone == retone)
								return true;
						}
					}
					return false;

				} else {



					//取公式，取公式，************！！！！重要！！！！********************
					int[] yz_hms;

					//取公式，取公式，重要###############################
					//首跳第一
					if (next == 30) {

						// Value 30 uses the positions of numbers 2 to 9, 31 those of 3 to 8, and
						// any other value those of 4 to 6.
						yz_hms = new int[8];

						int int_yz_hms = 0;

						for (int cur_i = 0; cur_i < szjhm_arry.Length; cur_i++) {
							for (int here = 2; here <= 9; here++) {
                                //先倒叙取出公式
                                if (szjhm_arry[cur_i] == string.Concat(here))
                                {
                                    yz_hms[int_yz_hms] = cur_i + 1;
                                    int_yz_hms++;
                                }
                            }
						}
						//首跳第二
					} else if (next == 31) {
						yz_hms = new int[6];

						int int_yz_hms = 0;
						for (int cur_i = 0; cur_i < szjhm_arry.Length; cur_i++) {
							for (int here = 3; here <= 8; here++) {
                                //先倒叙取出公式
                                if (szjhm_arry[cur_i] == string.Concat(here))
                                {
                                    yz_hms[int_yz_hms] = cur_i + 1;
                                    int_yz_hms++;
                                }
                            }
						}

					} else {//首跳第三
						yz_hms = new int[3];

						int int_yz_hms = 0;
						for (int cur_i = 0; cur_i < szjhm_arry.Length; cur_i++) {
							for (int here = 4; here <= 6; here++) {
                                //先倒叙取出公式
                                if (szjhm_arry[cur_i] == string.Concat(here))
                                {
                                    yz_hms[int_yz_hms] = cur_i + 1;
                                    int_yz_hms++;
                                }
                            }
						}

					
					}



					// Positions are matched in any order, so one shared value is a hit.
					string[] gets_hm = IntarrayToStirn (yz_hms);

					//先判断在中奖条件里面有没有这些号码
					foreach (string retone in gets_hm) {
						foreach (string ychmone in ychm) {
							if (ychmone == retone)
								return true;
						}
					}
					return false;



				}



			} else if (tree_tag.IndexOf ("Tree_6_d_") >= 0) {//前几冠龙虎
				//传入值例如：1000,0100,0010,0001,0000怎么玩都是54321的关系
				int next = int.Parse (tree_tag.Replace ("Tree_6_d_", ""));
				//如果是冠龙，统计冠军和第十名的大小
				string first_hm = szjhm_arry [0];
				string last_hm = szjhm_arry [9];

				//如果是亚龙，统计亚军与第九名的大小
				if (next == 2) {
					first_hm = szjhm_arry [1];
					last_hm = szjhm_arry [8];
				}
				//如果是季龙，统计季军与第八名的大小
				if (next == 3) {
					first_hm = szjhm_arry [2];
					last_hm = szjhm_arry [7];
				}
				//如果是四龙，统计第四名与第七名的大小
				if (next == 4) {
					first_hm = szjhm_arry [3];
					last_hm = szjhm_arry [6];
				}
				//如果是五龙，统计第五名与第六名的大小
				if (next == 5) {
					first_hm = szjhm_arry [4];
					last_hm = szjhm_arry [5];
				}

				// Tree_6_d compares the single 龙 or 虎 outcome with the first entry of the set.
				string[] gets_hm = new string[1] { IslongHu (first_hm, last_hm) };

				//先判断在中奖条件里面有没有这些号码
				if (gets_hm [0] == ychm [0]) {
					return true;
				} else
					return false;

			} else if (tree_tag.IndexOf ("Tree_7_d_") >= 0) {//前几定位（6个以上）
				
				int next = int.Parse (tree_tag.Replace ("Tree_7_d_", ""));
				for (int cur_dw = 0; cur_dw < next; cur_dw++) {
				
					// Tree_7_d compares index by index: a hit when any of the first next positions
					// holds the same value in both arrays.
					if (ychm [cur_dw] == szjhm_arry [cur_dw]) {
						return true;
					}
				
				}

				return false;

			} else if (tree_tag.IndexOf ("Tree_8_d_") >= 0) {//前几定位（福彩3D）
				int next = int.Parse (tree_tag.Replace ("Tree_8_d_", ""));

				//如果是前三
				if (next == 1) {
					//先判断在中奖条件里面有没有这些号码
					for (int here = 0; here < 3; here++) {

						// Tree_8_d needs every one of the first three (1), first two (2), last
						// three (3) or last two (4) numbers in the set; other values give false.
						if (!ychm.Contains (szjhm_arry [here])) {
							return false;
						}
					}
					return true;

				}
				//如果是前二
				if (next == 2) {
		
					for (int here = 0; here < 2; here++) {

						if (!ychm.Contains (szjhm_arry [here])) {
							return false;
						}
					}
					return true;
				}
				//如果是后三
				if (next == 3) {
					Array.Reverse (szjhm_arry);

					for (int here = 0; here < 3; here++) {

						if (!ychm.Contains (szjhm_arry [here])) {
							return false;
						}
					}
					return true;
				}
				//如果是后二
				if (next == 4) {
					Array.Reverse (szjhm_arry);
					//先判断在中奖条件里面有没有这些号码
					for (int here = 0; here < 2; here++) {

						if (!ychm.Contains (szjhm_arry [here])) {
							return false;
						}
					}
					return true;
				}
			

			} else if (tree_tag.IndexOf ("Tree_9_d_") >= 0) {//前几和尾


				int next = int.Parse (tree_tag.Replace ("Tree_9_d_", ""));
				if (next < 6) {

					int fi = 0;
					// Sums the first next+1 numbers (the loop includes next) and keeps the last
					// digit: Tree_9_d_2 with 3,7,1 sums 11 and compares "1".
					for (int cur_i = 0; cur_i <= next; cur_i++) {
						fi += int.Parse (szjhm_arry [cur_i]);
					}
					string ret_str = fi.ToString ().Substring (fi.ToString ().Length - 1, 1);
	
					if (ychm.Contains (ret_str))
						return true;
					else
						return false;

				} else {
					// Values 6 and up sum the last value−4 numbers of the draw.
					int se = 0;
					next = next - 5;
					Array.Reverse (szjhm_arry);

					for (int cur_i = 0; cur_i <= next; cur_i++) {
						se += int.Parse (szjhm_arry [cur_i]);
					}

					string ret_str = se.ToString ().Substring (se.ToString ().Length - 1, 1);

					if (ychm.Contains (ret_str))
						return true;
					else
						return false;
				}


			} else if (tree_tag.IndexOf ("Tree_9_s_") >= 0) {//前几跳和尾


				int next = int.Parse (tree_tag.Replace ("Tree_9_s_", ""));
				if (next < 6) {

					int fi = 0;
					for (int cur_i = 0; cur_i <= next; cur_i++) {
						fi += int.Parse (szjhm_arry [cur_i]);
					}
					string ret_str = fi.ToString ().Substring (fi.ToString ().Length - 1, 1);

					// Tree_9_s hits when that last digit is not in the set.
					if (ychm.Contains (ret_str))
						return false;
					else
						return true;

				} else {
					int se = 0;
					next = next - 5;
					Array.Reverse (szjhm_arry);

					for (int cur_i = 0; cur_i <= next; cur_i++) {
						se += int.Parse (szjhm_arry [cur_i]);
					}

					string ret_str = se.ToString ().Substring (se.ToString ().Length - 1, 1);

					if (ychm.Contains (ret_str))
						return false;
					else
						return true;
				}

			} else if (tree_tag.IndexOf ("Tree_10_d_") >= 0) {//前几和尾和


				int next = int.Parse (tree_tag.Replace ("Tree_10_d_", ""));
				if (next < 6) {

					// Tree_10_d compares the whole sum, e.g. "11", rather than its last digit.
					int fi = 0;
					for (int cur_i = 0; cur_i <= next; cur_i++) {
						fi += int.Parse (szjhm_arry [cur_i]);
					}

					if (ychm.Contains (fi + ""))
						return true;
					else
						return false;

				} else {
					int se = 0;
					next = next - 5;
					Array.Reverse (szjhm_arry);

					for (int cur_i = 0; cur_i <= next; cur_i++) {
						se += int.Parse (szjhm_arry [cur_i]);
					}

					if (ychm.Contains (se + ""))
						return true;
					else
						return false;
				}


			} else if (tree_tag.IndexOf ("Tree_10_s_") >= 0) {//前几和尾和


				int next = int.Parse (tree_tag.Replace ("Tree_10_s_", ""));
				if (next < 6) {

					int fi = 0;
					for (int cur_i = 0; cur_i <= next; cur_i++) {
						fi += int.Parse (szjhm_arry [cur_i]);
					}

					// Tree_10_s hits when the sum is not in the set.
					if (!ychm.Contains (fi + ""))
						return true;
					else
						return false;

				} else {
					int se = 0;
					next = next - 5;
					Array.Reverse (szjhm_arry);

					for (int cur_i = 0; cur_i <= next; cur_i++) {
						se += int.Parse (szjhm_arry [cur_i]);
					}

					if (!ychm.Contains (se + ""))
						return true;
					else
						return false;
				}

			} else if (tree_tag.IndexOf ("Tree_11_d_") >= 0) {//前几和尾和


				int next = int.Parse (tree_tag.Replace ("Tree_11_d_", ""));
				if (next < 6) {

					int cha = 0;
			
					// Tree_11_d compares the spread, max minus min, of the first next+1 numbers:
					// 3,7,1 gives 6.
					int max_i = int.Parse( szjhm_arry [0]);
					int min_i = int.Parse( szjhm_arry [0]);
					for (int cur_i = 1; cur_i <= next; cur_i++) {
						if (max_i < int.Parse( szjhm_arry [cur_i]))
							max_i = int.Parse( szjhm_arry [cur_i]);
						if (min_i > int.Parse( szjhm_arry [cur_i]))
							min_i = int.Parse( szjhm_arry [cur_i]);
						
					}
					cha = max_i-min_i;

					if (ychm.Contains (cha+ ""))
						return true;
					else
						return false;

				} else {
					int se = 0;
					// Values 6 and up take the spread over the last value−4 numbers.
					next = next - 5;
					Array.Reverse (szjhm_arry);
					int max_i = int.Parse( szjhm_arry [0]);
					int min_i = int.Parse( szjhm_arry [0]);
					for (int cur_i = 1; cur_i <= next; cur_i++) {
						if (max_i < int.Parse( szjhm_arry [cur_i]))
							max_i = int.Parse( szjhm_arry [cur_i]);
						if (min_i > int.Parse( szjhm_arry [cur_i]))
							min_i = int.Parse( szjhm_arry [cur_i]);
						
					}
					se = max_i-min_i;

					if (ychm.Contains (se+ ""))
						return true;
					else
						return false;
				}

			} else if (tree_tag.IndexOf ("Tree_11_s_") >= 0) {//前几和尾和


				int next = int.Parse (tree_tag.Replace ("Tree_11_s_", ""));
				if (next < 6) {

					int cha = 0;

					int max_i = int.Parse( szjhm_arry [0]);
					int min_i = int.Parse( szjhm_arry [0]);
					for (int cur_i = 1; cur_i <= next; cur_i++) {
						if (max_i < int.Parse( szjhm_arry [cur_i]))
							max_i = int.Parse( szjhm_arry [cur_i]);
						if (min_i > int.Parse( szjhm_arry [cur_i]))
							min_i = int.Parse( szjhm_arry [cur_i]);

					}
					cha = max_i-min_i;

					// Tree_11_s hits when the spread is not in the set.
					if (!ychm.Contains (cha+ ""))
						return true;
					else
						return false;

				} else {
					int se = 0;
					next = next - 5;
					Array.Reverse (szjhm_arry);

					int max_i = int.Parse( szjhm_arry [0]);
					int min_i = int.Parse( szjhm_arry [0]);
					for (int cur_i = 1; cur_i <= next; cur_i++) {
						if (max_i < int.Parse( szjhm_arry [cur_i]))
							max_i = int.Parse( szjhm_arry [cur_i]);
						if (min_i > int.Parse( szjhm_arry [cur_i]))
							min_i = int.Parse( szjhm_arry [cur_i]);

					}
					se = max_i-min_i;

					if (!ychm.Contains (se+ ""))
						return true;
					else
						return false;
				}

			} else if (tree_tag.IndexOf ("Tree_12_d_") >= 0) {//前几定位和值（冠二和季三）
				//这个定位3d走不了
				int next = int.Parse (tree_tag.Replace ("Tree_12_d_", ""));
				if (next < 6) {
					// Tree_12_d turns 10 into 0, so each position adds one digit to the
					// concatenation.
					for (int c = 0; c < szjhm_arry.Length; c++) {
						if (szjhm_arry [c] == "10")
							szjhm_arry [c] = "0";
					}

					string s = "";

					// 1 joins the first two numbers, 2 the first three, 3 the last two and 4 the
					// last three; 5 builds nothing, and values of 6 or more skip this block and
					// give false.
					switch (next) {
					case 1:
						s = szjhm_arry [0] + szjhm_arry [1];
						break;
					case 2:
						s = szjhm_arry [0] + szjhm_arry [1] + szjhm_arry [2];
						break;
					case 3:
						s = szjhm_arry [8] + szjhm_arry [9];
						break;
					case 4:
						s = szjhm_arry [7] + szjhm_arry [8] + szjhm_arry [9];
						break;
					}

					if (ychm.Contains (s))
						return true;
					return false;
				}
			} 
            return retbool;
		}

		/// <summary>
		/// 将整型数组变成字符类型
		/// </summary>
		/// <returns>The array to stirn.</returns>
		/// <param name="array">Array.</param>
		public static string[] IntarrayToStirn (int[] array)
		{
			// Writes each int in decimal without padding, keeping the order.
			string[] ret_stirn = new string[array.Length];
			for (int cur_i = 0; cur_i < array.Length; cur_i++) {
				ret_stirn [cur_i] = array [cur_i] + "";
			}
			return ret_stirn;
		}
		/// <summary>
		/// 将字符串类型变成int类型
		/// </summary>
		/// <returns>The array to int.</returns>
		/// <param name="array">Array.</param>
		public static int[] StringarrayToInt (string[] array)
		{
			// Parses each entry with int.Parse, so a non-numeric entry throws FormatException.
			int[] ret_stirn = new int[array.Length];
			for (int cur_i = 0; cur_i < array.Length; cur_i++) {
				ret_stirn [cur_i] = int.Parse (array [cur_i]);
			}
			return ret_stirn;
		}

		/// <summary>
		/// 很重要，单个方案计算结果
		/// </summary>
		/// <returns>The forecast hm.</returns>
		/// <param name="indefamin">Indefamin.</param>
		/// <param name="dqfa_in">Dqfa in.</param>
		/// <param name="start_zjhm">Start zjhm.</param>
		public static List<Forecast> Create_Forecast_hm_ALL (Pk10_YHFAJH indefamin, FaClass dqfa_in,string start_zjhm)
		{
			//方案
			FaClass dqfa = dqfa_in;
			// Same walk as Create_Forecast_hm, but over the shared history and with the plan and
			// seed draw passed in; null for a missing plan or an empty history.
			if (dqfa == null || listzjh_all_static.Count<1)
				return null;
			//杀码期数
			int Forecast_Qhm_Qis = int.Parse (indefamin.Qis);
			//猜码个数
			int Forecast_Qhm_Mas = int.Parse (indefamin.Mas);
			//计算开始期号
			int Forecast_Qis = int.Parse (listzjh_all_static [0].Qh);
			//返回链表
			List<Forecast> ret_Forecasts = new List<Forecast> ();

			//按次数进行计算,先暂时不记录号列表，后续根据计算需要在记录
			for (int cur_s = 0; cur_s < listzjh_all_static.Count; cur_s++) {

				// Each draw either closes the open forecast or adds one to its count, so the last
				// forecast in the list is always the open one.
				Pk10_Enty item = listzjh_all_static [cur_s];
				//只有第一次做预测，后续往后面加
				if (cur_s == 0) {

					//预测对象
					Forecast Forecast_Cur = new Forecast ();

					Forecast_Cur.Startqh = Forecast_Qis;
					// A forecast spans Qis periods: starting at 100 with Qis 3 it ends at 102.
					int qita_qh = Forecast_Qis + Forecast_Qhm_Qis - 1;
					Forecast_Cur.Endqh = qita_qh;

					//先把前面的数字创建出来

					string[] g1 = getychm (start_zjhm, dqfa.GongShi);
					//号码集计算
					string[] s4 = getintychm (indefamin.Tree_tag, g1, Forecast_Qhm_Mas);

					//先把注列表赋值上去
					Forecast_Cur.Ychm = string.Join ("", s4);
					// The first forecast is built from the seed draw before any history draw is
					// tested.
					Forecast_Cur.Ychmarr = s4;
					Forecast_Cur.Ykqis = 0;
					Forecast_Cur.Isz = false;

					ret_Forecasts.Add (Forecast_Cur);
				}

				//先查看新开奖号是否在后面的预测是否实现，如果实现，直接预测成功
				string hmcur = item.Zjhm;

				//直接查询是否中奖
				if (IS_ZJ (indefamin.Tree_tag, hmcur, ret_Forecasts.Last ().Ychmarr)) {

					//中奖期数加1
					ret_Forecasts.Last ().Ykqis++;
					// On a hit the forecast closes with Ykqis counting every draw it covered,
					// including this one.
					ret_Forecasts.Last ().Isz = true;


					ret_Forecasts.Last ().Zjhm = hmcur;
					//要检查添加停机数和获获奖多少次
					ret_Forecasts.Last ().Zjqh = item.Qh;
					ret_Forecasts.Last ().Isend = true;


					// The next forecast starts one period later and is built from the draw that
					// closed the last one.
					Forecast_Qis = int.Parse (item.Qh) + 1;
					//预测对象
					Forecast Forecast_Cur = new Forecast ();

					Forecast_Cur.Startqh = Forecast_Qis;
					int qita_qh = Forecast_Qis + Forecast_Qhm_Qis - 1;
					Forecast_Cur.Endqh = qita_qh;

					//先把前面的数字创建出来

					string[] g1 = getychm (item.Zjhm, dqfa.GongShi);
					//号码集计算
					string[] s4 = getintychm (indefamin.Tree_tag, g1, Forecast_Qhm_Mas);

					//先把注列表赋值上去
					Forecast_Cur.Ychm = string.Join ("", s4);
					Forecast_Cur.Ychmarr = s4;


					Forecast_Cur.Ykqis = 0;
					Forecast_Cur.Isz = false;
					Forecast_Cur.Isend = false;

					ret_Forecasts.Add (Forecast_Cur);
				} else {

					ret_Forecasts.Last ().Ykqis++;
					ret_Forecasts.Last ().Isz = false;

					// Without a hit, Qis draws close the forecast as a miss: with Qis 3, three
					// misses close it with Ykqis 3 and Isz false.
					if (ret_Forecasts.Last ().Ykqis == Forecast_Qhm_Qis) {
						ret_Forecasts.Last ().Zjhm = hmcur;
						//要检查添加停机数和获获奖多少次
						ret_Forecasts.Last ().Zjqh = item.Qh;
						ret_Forecasts.Last ().Isend = true;


						Forecast_Qis = int.Parse (item.Qh) + 1;
						//预测对象
						Forecast Forecast_Cur = new Forecast ();

						Forecast_Cur.Startqh = Forecast_Qis;
						int qita_qh = Forecast_Qis + Forecast_Qhm_Qis - 1;
						Forecast_Cur.Endqh = qita_qh;

						//先把前面的数字创建出来

						string[] g1 = getychm (item.Zjhm, dqfa.GongShi);
						//号码集计算
						string[] s4 = getintychm (indefamin.Tree_tag, g1, Forecast_Qhm_Mas);

						//先把注列表赋值上去
						Forecast_Cur.Ychm = string.Join ("", s4);
						Forecast_Cur.Ychmarr = s4;


						Forecast_Cur.Ykqis = 0;
						Forecast_Cur.Isz = false;
						Forecast_Cur.Isend = false;

						ret_Forecasts.Add (Forecast_Cur);
					}

				}
			}

			// The final entry is left open, which the scoring in Get_One_TJ relies on.
			return ret_Forecasts;
		}

		/// <summary>
		/// 很重要，单个方案计算结果
		/// </summary>
		/// <returns>The forecast hm.</returns>
		/// <param name="indefamin">Indefamin.</param>
		/// <param name="Replay_Jh">Replay jh.</param>
		public static List<Forecast> Create_Forecast_hm (Pk10_YHFAJH indefamin, string Replay_Jh, FaClass dqfa_in = null)
		{
			//先根据重播计划获取计划

			int Replay = int.Parse (Replay_Jh) - 1;
			// Loads history from the newest draw's date moved by Replay_Jh−1 days, then runs the
			// same forecast walk as Create_Forecast_hm_ALL.
			DateTime StartTime = Convert.ToDateTime (pk10DB.GetNew_Time ());
			StartTime = StartTime.AddDays (Replay);
			string islist_date = StartTime.ToString ("yyyy-MM-dd");

			//获取期数
			List<Pk10_Enty> listzjh  = pk10DB.Getpk10_history_andtiem(islist_date);

			//方案
			FaClass dqfa;
			// Without a passed plan, Dq_fa "0" loads the plan by Xtfa_id and any other value by
			// Zxfa_id.
			if (dqfa_in != null) {
				dqfa = dqfa_in;
			} else {
				//借制条件:方案（少数集中，数据只取一个期数）
				dqfa = pk10DB.Getpkdd_Fa (indefamin.Dq_fa, indefamin.Dq_fa == "0" ? indefamin.Xtfa_id : indefamin.Zxfa_id);
			}

			if (dqfa == null || listzjh.Count<1)
				return null;

			// The formula table is loaded on first use, since getychm reads it.
			if (ychm_all_static [0] == null) {
				List <string> allhm = pk10DB.Getpk10_FAHM ();
				ychm_all_static = allhm.ToArray ();
			}

			//杀码期数
			int Forecast_Qhm_Qis = int.Parse (indefamin.Qis);
			//猜码个数
			int Forecast_Qhm_Mas = int.Parse (indefamin.Mas);
			//计算开始期号
			int Forecast_Qis = int.Parse (listzjh [0].Qh);
			//返回链表
			List<Forecast> ret_Forecasts = new List<Forecast> ();

			//按次数进行计算,先暂时不记录号列表，后续根据计算需要在记录

			string start_zjhm = pk10DB.Getstart_ZJhm(int.Parse(listzjh[0].Qh)-1);
			// The seed draw comes from the period before the first loaded period, or falls back to
			// the first loaded draw.
			if (start_zjhm == "")
				start_zjhm = listzjh [0].Zjhm;

			for (int cur_s = 0; cur_s < listzjh.Count; cur_s++) {
				Pk10_Enty item = listzjh [cur_s];
				//只有第一次做预测，后续往后面加
				if (cur_s == 0) {

					//预测对象
					Forecast Forecast_Cur = new Forecast ();

					Forecast_Cur.Startqh = Forecast_Qis;
					int qita_qh = Forecast_Qis + Forecast_Qhm_Qis - 1;
					Forecast_Cur.Endqh = qita_qh;

					//先把前面的数字创建出来

					string[] g1 = getychm (start_zjhm, dqfa.GongShi);
					//号码集计算
					string[] s4 = getintychm (indefamin.Tree_tag, g1, Forecast_Qhm_Mas);

					//先把注列表赋值上去
					Forecast_Cur.Ychm = string.Join ("", s4);
					Forecast_Cur.Ychmarr = s4;
					Forecast_Cur.Ykqis = 0;
					Forecast_Cur.Isz = false;

					ret_Forecasts.Add (Forecast_Cur);
				}

				//先查看新开奖号是否在后面的预测是否实现，如果实现，直接预测成功
				string hmcur = item.Zjhm;

				//直接查询是否中奖
				if (IS_ZJ (indefamin.Tree_tag, hmcur, ret_Forecasts.Last ().Ychmarr)) {

					//中奖期数加1
					ret_Forecasts.Last ().Ykqis++;
					ret_Forecasts.Last ().Isz = true;


					ret_Forecasts.Last ().Zjhm = hmcur;
					//要检查添加停机数和获获奖多少次
					ret_Forecasts.Last ().Zjqh = item.Qh;
					ret_Forecasts.Last ().Isend = true;


					Forecast_Qis = int.Parse (item.Qh) + 1;
					//预测对象
					Forecast Forecast_Cur = new Forecast ();

					Forecast_Cur.Startqh = Forecast_Qis;
					int qita_qh = Forecast_Qis + Forecast_Qhm_Qis - 1;
					Forecast_Cur.Endqh = qita_qh;

					//先把前面的数字创建出来

					string[] g1 = getychm (item.Zjhm, dqfa.GongShi);
					//号码集计算
					string[] s4 = getintychm (indefamin.Tree_tag, g1, Forecast_Qhm_Mas);

					//先把注列表赋值上去
					Forecast_Cur.Ychm = string.Join ("", s4);
					Forecast_Cur.Ychmarr = s4;


					Forecast_Cur.Ykqis = 0;
					Forecast_Cur.Isz = false;
					Forecast_Cur.Isend = false;

					ret_Forecasts.Add (Forecast_Cur);
				} else {
				
					ret_Forecasts.Last ().Ykqis++;
					ret_Forecasts.Last ().Isz = false;

					// Same close-after-Qis-misses rule as in Create_Forecast_hm_ALL.
					if (ret_Forecasts.Last ().Ykqis == Forecast_Qhm_Qis) {
						ret_Forecasts.Last ().Zjhm = hmcur;
						//要检查添加停机数和获获奖多少次
						ret_Forecasts.Last ().Zjqh = item.Qh;
						ret_Forecasts.Last ().Isend = true;


						Forecast_Qis = int.Parse (item.Qh) + 1;
						//预测对象
						Forecast Forecast_Cur = new Forecast ();

						Forecast_Cur.Startqh = Forecast_Qis;
						int qita_qh = Forecast_Qis + Forecast_Qhm_Qis - 1;
						Forecast_Cur.Endqh = qita_qh;

						//先把前面的数字创建出来

						string[] g1 = getychm (item.Zjhm, dqfa.GongShi);
						//号码集计算
						string[] s4 = getintychm (indefamin.Tree_tag, g1, Forecast_Qhm_Mas);

						//先把注列表赋值上去
						Forecast_Cur.Ychm = string.Join ("", s4);
						Forecast_Cur.Ychmarr = s4;


						Forecast_Cur.Ykqis = 0;
						Forecast_Cur.Isz = false;
						Forecast_Cur.Isend = false;

						ret_Forecasts.Add (Forecast_Cur);
					}

				}
			}

			return ret_Forecasts;

		}

		/// <summary>
		/// 获取时间戳，用jsp返回下来的js代码改的
		/// </summary>
		/// <returns>The time stamp.</returns>
		public static string GetTimeStamp ()
		{
			// Milliseconds since 1970-01-01 UTC, written as a decimal string.
			string TimeStamp = Convert.ToInt64 ((DateTime.UtcNow - new DateTime (1970, 1, 1, 0, 0, 0, 0)).TotalMilliseconds).ToString ();
			return TimeStamp;
		}
	}
}

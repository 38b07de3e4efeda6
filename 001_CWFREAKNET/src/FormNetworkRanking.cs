/*
 * Downloads three rankings (this month, this year, all-time) as comma-separated text over HTTPS
 * and shows each one as fixed-width rows in the list box on its own tab. The public
 * getNetworkRanking runs a refresh: it updates the status label, then calls the private overload
 * for M, Y and A in that order, and stops at the first failure. Each call reads every line,
 * rebuilds that tab's list box and labels, then selects the row whose extracted callsign matches
 * the one the main form reports. The reload button is disabled while a refresh runs, so it cannot
 * start a second refresh.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace CW_FREAK_NET
{
	public class FormNetworkRanking : Form
	{
		/// <summary>
		/// Optional link to the main form; when it is null or disposed, no row is selected after
		/// loading.
		/// </summary>
		public FormMain form_main;
		/// <summary>
		/// Read by getRankingUrl to choose between the two URL sets; the parameterless constructor
		/// leaves it unassigned.
		/// </summary>
		Setting setting;

		/// <summary>
		/// Scratch values that every line or row overwrites; nothing in them lasts from one
		/// download to the next.
		/// </summary>
		string[] received_string_array;
		string received_string_buf = "";
		string ranking_type = "";
		List<string> received_csv_list = new List<string>();
		/// <summary>
		/// Gets one entry per row added to a list box, in the same order, so an index here is also
		/// a list box item index for selectListBoxLine.
		/// </summary>
		List<string> extracted_callsign_list = new List<string>();

		private IContainer components;

		#region construction
		public FormNetworkRanking()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			ranking_type = "M";
			getNetworkRanking();
		}
		public FormNetworkRanking(string type, Setting in_setting)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			setting = in_setting;

			// The type only chooses which tab is shown first; getNetworkRanking still fetches all
			// three rankings.
			ranking_type = type;
			if (ranking_type == "M")
			{
				tabControlNetworkRanking.SelectedIndex = 0;
            }
			else if (ranking_type == "Y")
            {
				tabControlNetworkRanking.SelectedIndex = 1;
            }
			else if (ranking_type == "A")
            {
				tabControlNetworkRanking.SelectedIndex = 2;
			}
			else
            {
				tabControlNetworkRanking.TabIndex = 0;
            }

			getNetworkRanking();
		}
		#endregion

		#region form_load
		private void FormNetworkRanking_Load(object sender, EventArgs e)
		{
			getNetworkRanking();
		}
		#endregion

		public void getNetworkRanking()
		{
			this.buttonReload.Enabled = false;
			this.labelConnectionStatus.BackColor = System.Drawing.SystemColors.Control;
			this.labelConnectionStatus.ForeColor = Color.Navy;
			this.labelConnectionStatus.Text = "Connecting...";
			// Lets the form repaint the "Connecting..." text before the blocking HTTP requests
			// start.
			System.Windows.Forms.Application.DoEvents();

			// Each overload returns true on failure, and || short-circuits, so if the month fetch
			// fails the year and all-time rankings are not requested and keep their earlier rows.
			if ((this.getNetworkRanking("M")) || (this.getNetworkRanking("Y")) || (this.getNetworkRanking("A")))
			{
				this.labelConnectionStatus.BackColor = System.Drawing.Color.Black;
				this.labelConnectionStatus.ForeColor = System.Drawing.Color.White;
				this.labelConnectionStatus.Text = "Connection Failed...";
			}
			else
			{
				this.labelConnectionStatus.BackColor = System.Drawing.SystemColors.Control;
				this.labelConnectionStatus.ForeColor = Color.Navy;
				this.labelConnectionStatus.Text = "";
			}

			this.buttonReload.Enabled = true;
		}

		/// <summary>
		/// Returns true only when the request or the read throws; parsing happens after the try
		/// block, so parse problems are not reported through this value.
		/// </summary>
		private bool getNetworkRanking(string type)
		{
			int rank = 1;
			string rank_str = "";
			string entrytime = "";
			string year = "";
			string month = "";
			string points = "";
			string wpm = "";
			string callsign = "";
			string extracted_callsign = "";
			string new_flag = "";
			bool flag_connect_failed = true;

			received_csv_list.Clear();
			extracted_callsign_list.Clear();
			received_string_buf = "";

			DateTime dt = DateTime.UtcNow;

			// The titles first show the local UTC period with zero entries; parsed rows later
			// replace them with the period the server sends.
			if (type == "M")
			{
				this.labelMonthTitle.Text = "Ranking of this Month (" + getMonthString(dt.Month) + " " + dt.Year.ToString() + ")";
				this.labelMonthEntryCount.Text = "0 Entry";
			}
			else if (type == "Y")
            {
				this.labelYearTitle.Text = "Ranking of this Year (" + dt.Year.ToString() + ")";
				this.labelYearEntryCount.Text = "0 Entry";
			}

			try
			{
				string ranking_url = this.getRankingUrl(type);

				// This setting is process-wide and applies to every later request made through
				// ServicePointManager.
				ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
				HttpWebRequest webRequest = (HttpWebRequest)HttpWebRequest.Create(ranking_url);
				// The response and its reader are closed also when reading throws partway.
				using (HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse())
				{
					Encoding enc = Encoding.GetEncoding("euc-jp");
					using (StreamReader read_stream = new StreamReader(webResponse.GetResponseStream(), enc))
					{
						string line;
						while ((line = read_stream.ReadLine()) != null)
						{
							this.received_string_buf = line;
							received_csv_list.Add(this.received_string_buf);
						}
						System.Windows.Forms.Application.DoEvents();

						read_stream.Close();
					}
				}

				// The list box is cleared only after the whole download succeeds, so a failed
				// fetch leaves the earlier rows on screen.
				this.clearListBox(type);
				flag_connect_failed = false;
			}
			catch
            {
				flag_connect_failed = true;
				return flag_connect_failed;
			}

			// The last received line is never parsed, so 11 lines give at most 10 rows.
			for (int index = 0; index < (received_csv_list.Count - 1); index ++)
			{
				received_string_array = received_csv_list[index].Split(',');

				// Lines with five or fewer fields, such as blank lines, are skipped and do not use
				// up a rank number.
				if (received_string_array.Length > 5)
				{
					entrytime = received_string_array[0];
					year = received_string_array[1];
					month = received_string_array[2];
					points = received_string_array[3];
					wpm = received_string_array[4];
					callsign = received_string_array[5];
					extracted_callsign = received_string_array[6];
					new_flag = received_string_array[7];

					extracted_callsign_list.Add(extracted_callsign);

					// Each PadRight sets the column where the next field starts. Rank 1, callsign
					// JA1ABC, points 1234 and wpm 25 give "1" in columns 0–6, the callsign from 7,
					// points from 21, wpm from 31 and the entry time from 37. PadRight never
					// shortens text, so a field that is too long pushes every later column to the
					// right. The columns line up only because the list boxes use Courier New.
					rank_str = rank.ToString();
					rank_str = rank_str.PadRight(7);
					rank_str += callsign;
					rank_str = rank_str.PadRight(21);
					rank_str += points;
					rank_str = rank_str.PadRight(31);
					rank_str += wpm;
					rank_str = rank_str.PadRight(37);
					rank_str += entrytime;

					// The NEW marker starts at column 56, and only when the flag field is exactly
					// "1".
					if (new_flag == "1")
                    {
						rank_str = rank_str.PadRight(56);
						rank_str += "NEW";
					}

					if (type == "M")
                    {
						listBoxMonth.Items.Add(rank_str);
						// The month and year fields of the row replace the title set earlier from
						// the local clock.
						this.labelMonthTitle.Text = "Ranking of this Month (" + getMonthString(int.Parse(month)) + " " + year + ")";
						// When rank is 1 the label says "Entry", and for any higher count it says
						// "Entries".
						if (rank > 1)
                        {
							this.labelMonthEntryCount.Text = rank.ToString() + " Entries";
						}
						else
                        {
							this.labelMonthEntryCount.Text = rank.ToString() + " Entry";
						}
					}
					else if (type == "Y")
                    {
						listBoxYear.Items.Add(rank_str);
						this.labelYearTitle.Text = "Ranking of this Year (" + year + ")";
						if (rank > 1)
						{
							this.labelYearEntryCount.Text = rank.ToString() + " Entries";
						}
						else
						{
							this.labelYearEntryCount.Text = rank.ToString() + " Entry";
						}
					}
					else
                    {
						listBoxAlltime.Items.Add(rank_str);
						if (rank > 1)
						{
							this.labelAlltimeEntryCount.Text = rank.ToString() + " Entries";
						}
						else
						{
							this.labelAlltimeEntryCount.Text = rank.ToString() + " Entry";
						}
					}

					rank++;
				}
			}
			System.Windows.Forms.Application.DoEvents();

			if (this.form_main != null)
            {
				if (this.form_main.IsDisposed == false)
				{
					// Searches this type's callsign list for the main form's callsign, which
					// selects the user's own row.
					this.selectListBoxLine(extracted_callsign_list, this.form_main.ExtractMyCall(), type);
				}
			}

			return flag_connect_failed;
		}

		private string getRankingUrl(string type)
		{
			string ret_str = "";

			// Any type other than M or Y gets the all-time URL.
			if (setting.flag_debug)
			{
				if (type == "M")
				{
					ret_str = "https://www.ranking-host.example/cgi/cw_freak_net/dev/CW_Freak_NET.cgi?ranking_M.csv\r\n";
				}
				else if (type == "Y")
				{
					ret_str = "https://www.ranking-host.example/cgi/cw_freak_net/dev/CW_Freak_NET.cgi?ranking_Y.csv\r\n";
				}
				else
				{
					ret_str = "https://www.ranking-host.example/cgi/cw_freak_net/dev/CW_Freak_NET.cgi?ranking_A.csv\r\n";
				}
			}
			else
            {
				if (type == "M")
				{
					ret_str = "https://www.ranking-host.example/cgi/cw_freak_net/CW_Freak_NET.cgi?ranking_M.csv\r\n";
				}
				else if (type == "Y")
				{
					ret_str = "https://www.ranking-host.example/cgi/cw_freak_net/CW_Freak_NET.cgi?ranking_Y.csv\r\n";
				}
				else
				{
					ret_str = "https://www.ranking-host.example/cgi/cw_freak_net/CW_Freak_NET.cgi?ranking_A.csv\r\n";
				}
			}

			return ret_str;
		}

		/// <summary>
		/// Selects only the first matching index. When nothing matches, the current selection stays
		/// as it is.
		/// </summary>
		private void selectListBoxLine(List<string> str_list, string comp_str, string type)
		{
			for (int index = 0; index < str_list.Count; index ++)
			{
				if (str_list[index] == comp_str)
				{
					if (type == "M")
                    {
						listBoxMonth.SelectedIndex = index;
					}
					else if (type == "Y")
                    {
						listBoxYear.SelectedIndex = index;
					}
					else if (type == "A")
                    {
						listBoxAlltime.SelectedIndex = index;
					}
					
					return;
				}
			}
			System.Windows.Forms.Application.DoEvents();
		}

		private void clearListBox(string type)
		{
			// A type other than M, Y or A clears nothing.
			if (type == "M")
			{
				listBoxMonth.Items.Clear();
			}
			else if (type == "Y")
            {
				listBoxYear.Items.Clear();
			}
			else if (type == "A")
            {
				listBoxAlltime.Items.Clear();
			}
		}

		private string getMonthString(int month)
		{
			string ret_str = "";

			if (month == 1)
			{
				ret_str = "Jan.";
			}
			else if (month == 2)
			{
				ret_str = "Feb.";
			}
			else if (month == 3)
			{
				ret_str = "Mar.";
			}
			else if (month == 4)
			{
				ret_str = "Apr.";
			}
			else if (month == 5)
			{
				// "May " ends with a space so that it has four characters like the other
				// abbreviations.
				ret_str = "May ";
			}
			else if (month == 6)
			{
				ret_str = "Jun.";
			}
			else if (month == 7)
			{
				ret_str = "Jul.";
			}
			else if (month == 8)
			{
				ret_str = "Aug.";
			}
			else if (month == 9)
			{
				ret_str = "Sep.";
			}
			else if (month == 10)
			{
				ret_str = "Oct.";
			}
			else if (month == 11)
			{
				ret_str = "Nov.";
			}
			else if (month == 12)
			{
				ret_str = "Dec.";
			}
			else
			{
				// A value outside 1–12 gives the text "error" in the title.
				ret_str = "error";
			}

			return ret_str;
		}

		#region buttion
		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		private void buttonReload_Click(object sender, EventArgs e)
        {
			this.getNetworkRanking();
		}
		#endregion

		#region destructor
		/// <summary>
		/// Disposes the designer's component container before the base form releases its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component_Designer_generated_code
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNetworkRanking));
            this.tabControlNetworkRanking = new System.Windows.Forms.TabControl();
            this.tabPageMonth = new System.Windows.Forms.TabPage();
            this.labelMonthTitle = new System.Windows.Forms.Label();
            this.labelMonthEntryCount = new System.Windows.Forms.Label();
            this.labelMonthNewEntry = new System.Windows.Forms.Label();
            this.labelMonthEntryDatetime = new System.Windows.Forms.Label();
            this.labelMonthWPM = new System.Windows.Forms.Label();
            this.labelMonthPoints = new System.Windows.Forms.Label();
            this.labelMonthCall = new System.Windows.Forms.Label();
            this.labelMonthNo_ = new System.Windows.Forms.Label();
            this.listBoxMonth = new System.Windows.Forms.ListBox();
            this.tabPageYear = new System.Windows.Forms.TabPage();
            this.labelYearTitle = new System.Windows.Forms.Label();
            this.labelYearEntryCount = new System.Windows.Forms.Label();
            this.labelYearNewEntry = new System.Windows.Forms.Label();
            this.labelYearEntryDatetime = new System.Windows.Forms.Label();
            this.labelYearWpm = new System.Windows.Forms.Label();
            this.labelYearPoints = new System.Windows.Forms.Label();
            this.labelYearCall = new System.Windows.Forms.Label();
            this.labelYearNo_ = new System.Windows.Forms.Label();
            this.listBoxYear = new System.Windows.Forms.ListBox();
            this.tabPageAlltime = new System.Windows.Forms.TabPage();
            this.labelAlltimeTitle = new System.Windows.Forms.Label();
            this.labelAlltimeEntryCount = new System.Windows.Forms.Label();
            this.labelAlltimeNewEntry = new System.Windows.Forms.Label();
            this.labelAlltimeEntryDatetime = new System.Windows.Forms.Label();
            this.labelAlltimeWpm = new System.Windows.Forms.Label();
            this.labelAlltimePoints = new System.Windows.Forms.Label();
            this.labelAlltimeCall = new System.Windows.Forms.Label();
            this.labelAlltimeNo_ = new System.Windows.Forms.Label();
            this.listBoxAlltime = new System.Windows.Forms.ListBox();
            this.buttonClose = new System.Windows.Forms.Button();
            this.labelConnectionStatus = new System.Windows.Forms.Label();
            this.buttonReload = new System.Windows.Forms.Button();
            this.tabControlNetworkRanking.SuspendLayout();
            this.tabPageMonth.SuspendLayout();
            this.tabPageYear.SuspendLayout();
            this.tabPageAlltime.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlNetworkRanking
            // 
            this.tabControlNetworkRanking.Controls.Add(this.tabPageMonth);
            this.tabControlNetworkRanking.Controls.Add(this.tabPageYear);
            this.tabControlNetworkRanking.Controls.Add(this.tabPageAlltime);
            this.tabControlNetworkRanking.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControlNetworkRanking.Location = new System.Drawing.Point(0, 0);
            this.tabControlNetworkRanking.Name = "tabControlNetworkRanking";
            this.tabControlNetworkRanking.SelectedIndex = 0;
            this.tabControlNetworkRanking.Size = new System.Drawing.Size(591, 271);
            this.tabControlNetworkRanking.TabIndex = 0;
            // 
            // tabPageMonth
            // 
            this.tabPageMonth.Controls.Add(this.labelMonthTitle);
            this.tabPageMonth.Controls.Add(this.labelMonthEntryCount);
            this.tabPageMonth.Controls.Add(this.labelMonthNewEntry);
            this.tabPageMonth.Controls.Add(this.labelMonthEntryDatetime);
            this.tabPageMonth.Controls.Add(this.labelMonthWPM);
            this.tabPageMonth.Controls.Add(this.labelMonthPoints);
            this.tabPageMonth.Controls.Add(this.labelMonthCall);
            this.tabPageMonth.Controls.Add(this.labelMonthNo_);
            this.tabPageMonth.Controls.Add(this.listBoxMonth);
            this.tabPageMonth.Location = new System.Drawing.Point(4, 24);
            this.tabPageMonth.Name = "tabPageMonth";
            this.tabPageMonth.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMonth.Size = new System.Drawing.Size(583, 243);
            this.tabPageMonth.TabIndex = 0;
            this.tabPageMonth.Text = "This Month";
            this.tabPageMonth.UseVisualStyleBackColor = true;
            // 
            // labelMonthTitle
            // 
            this.labelMonthTitle.AutoSize = true;
            this.labelMonthTitle.Font = new System.Drawing.Font("Arial", 12F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMonthTitle.Location = new System.Drawing.Point(3, 8);
            this.labelMonthTitle.Name = "labelMonthTitle";
            this.labelMonthTitle.Size = new System.Drawing.Size(180, 18);
            this.labelMonthTitle.TabIndex = 2;
            this.labelMonthTitle.Text = "Ranking of This Month";
            // 
            // labelMonthEntryCount
            // 
            this.labelMonthEntryCount.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMonthEntryCount.ForeColor = System.Drawing.Color.Green;
            this.labelMonthEntryCount.Location = new System.Drawing.Point(449, 14);
            this.labelMonthEntryCount.Name = "labelMonthEntryCount";
            this.labelMonthEntryCount.Size = new System.Drawing.Size(130, 15);
            this.labelMonthEntryCount.TabIndex = 1;
            this.labelMonthEntryCount.Text = "0 Entry";
            this.labelMonthEntryCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelMonthNewEntry
            // 
            this.labelMonthNewEntry.AutoSize = true;
            this.labelMonthNewEntry.Location = new System.Drawing.Point(506, 34);
            this.labelMonthNewEntry.Name = "labelMonthNewEntry";
            this.labelMonthNewEntry.Size = new System.Drawing.Size(62, 15);
            this.labelMonthNewEntry.TabIndex = 1;
            this.labelMonthNewEntry.Text = "New Entry";
            // 
            // labelMonthEntryDatetime
            // 
            this.labelMonthEntryDatetime.AutoSize = true;
            this.labelMonthEntryDatetime.Location = new System.Drawing.Point(333, 34);
            this.labelMonthEntryDatetime.Name = "labelMonthEntryDatetime";
            this.labelMonthEntryDatetime.Size = new System.Drawing.Size(120, 15);
            this.labelMonthEntryDatetime.TabIndex = 1;
            this.labelMonthEntryDatetime.Text = "Entry Datetime(UTC)";
            // 
            // labelMonthWPM
            // 
            this.labelMonthWPM.AutoSize = true;
            this.labelMonthWPM.Location = new System.Drawing.Point(279, 34);
            this.labelMonthWPM.Name = "labelMonthWPM";
            this.labelMonthWPM.Size = new System.Drawing.Size(35, 15);
            this.labelMonthWPM.TabIndex = 1;
            this.labelMonthWPM.Text = "WPM";
            // 
            // labelMonthPoints
            // 
            this.labelMonthPoints.AutoSize = true;
            this.labelMonthPoints.Location = new System.Drawing.Point(190, 34);
            this.labelMonthPoints.Name = "labelMonthPoints";
            this.labelMonthPoints.Size = new System.Drawing.Size(42, 15);
            this.labelMonthPoints.TabIndex = 1;
            this.labelMonthPoints.Text = "Points";
            // 
            // labelMonthCall
            // 
            this.labelMonthCall.AutoSize = true;
            this.labelMonthCall.Location = new System.Drawing.Point(63, 34);
            this.labelMonthCall.Name = "labelMonthCall";
            this.labelMonthCall.Size = new System.Drawing.Size(29, 15);
            this.labelMonthCall.TabIndex = 1;
            this.labelMonthCall.Text = "Call";
            // 
            // labelMonthNo_
            // 
            this.labelMonthNo_.AutoSize = true;
            this.labelMonthNo_.Location = new System.Drawing.Point(2, 34);
            this.labelMonthNo_.Name = "labelMonthNo_";
            this.labelMonthNo_.Size = new System.Drawing.Size(26, 15);
            this.labelMonthNo_.TabIndex = 1;
            this.labelMonthNo_.Text = "No.";
            // 
            // listBoxMonth
            // 
            this.listBoxMonth.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxMonth.FormattingEnabled = true;
            this.listBoxMonth.ItemHeight = 17;
            this.listBoxMonth.Location = new System.Drawing.Point(0, 52);
            this.listBoxMonth.Name = "listBoxMonth";
            this.listBoxMonth.Size = new System.Drawing.Size(583, 191);
            this.listBoxMonth.TabIndex = 0;
            // 
            // tabPageYear
            // 
            this.tabPageYear.Controls.Add(this.labelYearTitle);
            this.tabPageYear.Controls.Add(this.labelYearEntryCount);
            this.tabPageYear.Controls.Add(this.labelYearNewEntry);
            this.tabPageYear.Controls.Add(this.labelYearEntryDatetime);
            this.tabPageYear.Controls.Add(this.labelYearWpm);
            this.tabPageYear.Controls.Add(this.labelYearPoints);
            this.tabPageYear.Controls.Add(this.labelYearCall);
            this.tabPageYear.Controls.Add(this.labelYearNo_);
            this.tabPageYear.Controls.Add(this.listBoxYear);
            this.tabPageYear.Location = new System.Drawing.Point(4, 24);
            this.tabPageYear.Name = "tabPageYear";
            this.tabPageYear.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageYear.Size = new System.Drawing.Size(583, 243);
            this.tabPageYear.TabIndex = 1;
            this.tabPageYear.Text = "This Year";
            this.tabPageYear.UseVisualStyleBackColor = true;
            // 
            // labelYearTitle
            // 
            this.labelYearTitle.AutoSize = true;
            this.labelYearTitle.Font = new System.Drawing.Font("Arial", 12F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelYearTitle.Location = new System.Drawing.Point(3, 8);
            this.labelYearTitle.Name = "labelYearTitle";
            this.labelYearTitle.Size = new System.Drawing.Size(164, 18);
            this.labelYearTitle.TabIndex = 11;
            this.labelYearTitle.Text = "Ranking of This Year";
            // 
            // labelYearEntryCount
            // 
            this.labelYearEntryCount.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelYearEntryCount.ForeColor = System.Drawing.Color.Green;
            this.labelYearEntryCount.Location = new System.Drawing.Point(449, 14);
            this.labelYearEntryCount.Name = "labelYearEntryCount";
            this.labelYearEntryCount.Size = new System.Drawing.Size(130, 15);
            this.labelYearEntryCount.TabIndex = 8;
            this.labelYearEntryCount.Text = "0 Entry";
            this.labelYearEntryCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelYearNewEntry
            // 
            this.labelYearNewEntry.AutoSize = true;
            this.labelYearNewEntry.Location = new System.Drawing.Point(506, 34);
            this.labelYearNewEntry.Name = "labelYearNewEntry";
            this.labelYearNewEntry.Size = new System.Drawing.Size(62, 15);
            this.labelYearNewEntry.TabIndex = 9;
            this.labelYearNewEntry.Text = "New Entry";
            // 
            // labelYearEntryDatetime
            // 
            this.labelYearEntryDatetime.AutoSize = true;
            this.labelYearEntryDatetime.Location = new System.Drawing.Point(333, 34);
            this.labelYearEntryDatetime.Name = "labelYearEntryDatetime";
            this.labelYearEntryDatetime.Size = new System.Drawing.Size(120, 15);
            this.labelYearEntryDatetime.TabIndex = 10;
            this.labelYearEntryDatetime.Text = "Entry Datetime(UTC)";
            // 
            // labelYearWpm
            // 
            this.labelYearWpm.AutoSize = true;
            this.labelYearWpm.Location = new System.Drawing.Point(279, 34);
            this.labelYearWpm.Name = "labelYearWpm";
            this.labelYearWpm.Size = new System.Drawing.Size(35, 15);
            this.labelYearWpm.TabIndex = 7;
            this.labelYearWpm.Text = "WPM";
            // 
            // labelYearPoints
            // 
            this.labelYearPoints.AutoSize = true;
            this.labelYearPoints.Location = new System.Drawing.Point(190, 34);
            this.labelYearPoints.Name = "labelYearPoints";
            this.labelYearPoints.Size = new System.Drawing.Size(42, 15);
            this.labelYearPoints.TabIndex = 4;
            this.labelYearPoints.Text = "Points";
            // 
            // labelYearCall
            // 
            this.labelYearCall.AutoSize = true;
            this.labelYearCall.Location = new System.Drawing.Point(63, 34);
            this.labelYearCall.Name = "labelYearCall";
            this.labelYearCall.Size = new System.Drawing.Size(29, 15);
            this.labelYearCall.TabIndex = 5;
            this.labelYearCall.Text = "Call";
            // 
            // labelYearNo_
            // 
            this.labelYearNo_.AutoSize = true;
            this.labelYearNo_.Location = new System.Drawing.Point(2, 34);
            this.labelYearNo_.Name = "labelYearNo_";
            this.labelYearNo_.Size = new System.Drawing.Size(26, 15);
            this.labelYearNo_.TabIndex = 6;
            this.labelYearNo_.Text = "No.";
            // 
            // listBoxYear
            // 
            this.listBoxYear.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxYear.FormattingEnabled = true;
            this.listBoxYear.ItemHeight = 17;
            this.listBoxYear.Location = new System.Drawing.Point(0, 52);
            this.listBoxYear.Name = "listBoxYear";
            this.listBoxYear.Size = new System.Drawing.Size(583, 191);
            this.listBoxYear.TabIndex = 3;
            // 
            // tabPageAlltime
            // 
            this.tabPageAlltime.Controls.Add(this.labelAlltimeTitle);
            this.tabPageAlltime.Controls.Add(this.labelAlltimeEntryCount);
            this.tabPageAlltime.Controls.Add(this.labelAlltimeNewEntry);
            this.tabPageAlltime.Controls.Add(this.labelAlltimeEntryDatetime);
            this.tabPageAlltime.Controls.Add(this.labelAlltimeWpm);
            this.tabPageAlltime.Controls.Add(this.labelAlltimePoints);
            this.tabPageAlltime.Controls.Add(this.labelAlltimeCall);
            this.tabPageAlltime.Controls.Add(this.labelAlltimeNo_);
            this.tabPageAlltime.Controls.Add(this.listBoxAlltime);
            this.tabPageAlltime.Location = new System.Drawing.Point(4, 24);
            this.tabPageAlltime.Name = "tabPageAlltime";
            this.tabPageAlltime.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAlltime.Size = new System.Drawing.Size(583, 243);
            this.tabPageAlltime.TabIndex = 2;
            this.tabPageAlltime.Text = "All-time";
            this.tabPageAlltime.UseVisualStyleBackColor = true;
            // 
            // labelAlltimeTitle
            // 
            this.labelAlltimeTitle.AutoSize = true;
            this.labelAlltimeTitle.Font = new System.Drawing.Font("Arial", 12F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAlltimeTitle.Location = new System.Drawing.Point(3, 8);
            this.labelAlltimeTitle.Name = "labelAlltimeTitle";
            this.labelAlltimeTitle.Size = new System.Drawing.Size(229, 18);
            this.labelAlltimeTitle.TabIndex = 11;
            this.labelAlltimeTitle.Text = "All-time Ranking (Since 2013)";
            // 
            // labelAlltimeEntryCount
            // 
            this.labelAlltimeEntryCount.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAlltimeEntryCount.ForeColor = System.Drawing.Color.Green;
            this.labelAlltimeEntryCount.Location = new System.Drawing.Point(449, 14);
            this.labelAlltimeEntryCount.Name = "labelAlltimeEntryCount";
            this.labelAlltimeEntryCount.Size = new System.Drawing.Size(130, 15);
            this.labelAlltimeEntryCount.TabIndex = 8;
            this.labelAlltimeEntryCount.Text = "0 Entry";
            this.labelAlltimeEntryCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelAlltimeNewEntry
            // 
            this.labelAlltimeNewEntry.AutoSize = true;
            this.labelAlltimeNewEntry.Location = new System.Drawing.Point(506, 34);
            this.labelAlltimeNewEntry.Name = "labelAlltimeNewEntry";
            this.labelAlltimeNewEntry.Size = new System.Drawing.Size(62, 15);
            this.labelAlltimeNewEntry.TabIndex = 9;
            this.labelAlltimeNewEntry.Text = "New Entry";
            // 
            // labelAlltimeEntryDatetime
            // 
            this.labelAlltimeEntryDatetime.AutoSize = true;
            this.labelAlltimeEntryDatetime.Location = new System.Drawing.Point(333, 34);
            this.labelAlltimeEntryDatetime.Name = "labelAlltimeEntryDatetime";
            this.labelAlltimeEntryDatetime.Size = new System.Drawing.Size(120, 15);
            this.labelAlltimeEntryDatetime.TabIndex = 10;
            this.labelAlltimeEntryDatetime.Text = "Entry Datetime(UTC)";
            // 
            // labelAlltimeWpm
            // 
            this.labelAlltimeWpm.AutoSize = true;
            this.labelAlltimeWpm.Location = new System.Drawing.Point(279, 34);
            this.labelAlltimeWpm.Name = "labelAlltimeWpm";
            this.labelAlltimeWpm.Size = new System.Drawing.Size(35, 15);
            this.labelAlltimeWpm.TabIndex = 7;
            this.labelAlltimeWpm.Text = "WPM";
            // 
            // labelAlltimePoints
            // 
            this.labelAlltimePoints.AutoSize = true;
            this.labelAlltimePoints.Location = new System.Drawing.Point(190, 34);
            this.labelAlltimePoints.Name = "labelAlltimePoints";
            this.labelAlltimePoints.Size = new System.Drawing.Size(42, 15);
            this.labelAlltimePoints.TabIndex = 4;
            this.labelAlltimePoints.Text = "Points";
            // 
            // labelAlltimeCall
            // 
            this.labelAlltimeCall.AutoSize = true;
            this.labelAlltimeCall.Location = new System.Drawing.Point(63, 34);
            this.labelAlltimeCall.Name = "labelAlltimeCall";
            this.labelAlltimeCall.Size = new System.Drawing.Size(29, 15);
            this.labelAlltimeCall.TabIndex = 5;
            this.labelAlltimeCall.Text = "Call";
            // 
            // labelAlltimeNo_
            // 
            this.labelAlltimeNo_.AutoSize = true;
            this.labelAlltimeNo_.Location = new System.Drawing.Point(2, 34);
            this.labelAlltimeNo_.Name = "labelAlltimeNo_";
            this.labelAlltimeNo_.Size = new System.Drawing.Size(26, 15);
            this.labelAlltimeNo_.TabIndex = 6;
            this.labelAlltimeNo_.Text = "No.";
            // 
            // listBoxAlltime
            // 
            this.listBoxAlltime.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxAlltime.FormattingEnabled = true;
            this.listBoxAlltime.ItemHeight = 17;
            this.listBoxAlltime.Location = new System.Drawing.Point(0, 52);
            this.listBoxAlltime.Name = "listBoxAlltime";
            this.listBoxAlltime.Size = new System.Drawing.Size(583, 191);
            this.listBoxAlltime.TabIndex = 3;
            // 
            // buttonClose
            // 
            this.buttonClose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonClose.Location = new System.Drawing.Point(267, 282);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 25);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "&Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // labelConnectionStatus
            // 
            this.labelConnectionStatus.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelConnectionStatus.ForeColor = System.Drawing.Color.Navy;
            this.labelConnectionStatus.Location = new System.Drawing.Point(466, 3);
            this.labelConnectionStatus.Name = "labelConnectionStatus";
            this.labelConnectionStatus.Size = new System.Drawing.Size(121, 15);
            this.labelConnectionStatus.TabIndex = 3;
            this.labelConnectionStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonReload
            // 
            this.buttonReload.Enabled = false;
            this.buttonReload.Image = global::CW_FREAK_NET.Properties.Resources.reload_t;
            this.buttonReload.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonReload.Location = new System.Drawing.Point(231, 282);
            this.buttonReload.Name = "buttonReload";
            this.buttonReload.Size = new System.Drawing.Size(30, 25);
            this.buttonReload.TabIndex = 2;
            this.buttonReload.UseVisualStyleBackColor = true;
            this.buttonReload.Click += new System.EventHandler(this.buttonReload_Click);
            // 
            // FormNetworkRanking
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(589, 318);
            this.Controls.Add(this.labelConnectionStatus);
            this.Controls.Add(this.buttonReload);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.tabControlNetworkRanking);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNetworkRanking";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Network Ranking";
            this.Load += new System.EventHandler(this.FormNetworkRanking_Load);
            this.tabControlNetworkRanking.ResumeLayout(false);
            this.tabPageMonth.ResumeLayout(false);
            this.tabPageMonth.PerformLayout();
            this.tabPageYear.ResumeLayout(false);
            this.tabPageYear.PerformLayout();
            this.tabPageAlltime.ResumeLayout(false);
            this.tabPageAlltime.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// Controls created and laid out by InitializeComponent; the list boxes and the count and
		/// title labels are also updated at run time by the ranking loader.
		/// </summary>
		private TabControl tabControlNetworkRanking;
		private TabPage tabPageMonth;
		private TabPage tabPageYear;
		private Button buttonClose;
        private ListBox listBoxMonth;
        private Label labelMonthEntryDatetime;
        private Label labelMonthWPM;
        private Label labelMonthPoints;
        private Label labelMonthCall;
        private Label labelMonthNo_;
        private Label labelMonthNewEntry;
        private Label labelMonthTitle;
        private Label labelMonthEntryCount;
        private Label labelYearTitle;
        private Label labelYearEntryCount;
        private Label labelYearNewEntry;
        private Label labelYearEntryDatetime;
        private Label labelYearWpm;
        private Label labelYearPoints;
        private Label labelYearCall;
        private Label labelYearNo_;
        private ListBox listBoxYear;
        private TabPage tabPageAlltime;
        private Label labelAlltimeTitle;
        private Label labelAlltimeEntryCount;
        private Label labelAlltimeNewEntry;
        private Label labelAlltimeEntryDatetime;
        private Label labelAlltimeWpm;
        private Label labelAlltimePoints;
        private Label labelAlltimeCall;
        private Label labelAlltimeNo_;
        private ListBox listBoxAlltime;
        private Label labelConnectionStatus;
        private Button buttonReload;
    }
}

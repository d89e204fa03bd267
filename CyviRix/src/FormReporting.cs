using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using CyviRix.EllaNia;

namespace CyviRix

{
    public partial class FormReporting : Form
    {
        /// <summary>
        /// Per-agent totals. Name holds the first column of a quote row, and Quotes is the count
        /// for the year so far.
        /// </summary>
        internal class User
        {
            internal int Quotes;
            internal string Name;
            internal int DateRangeQuotes;
            internal int RangeOfAMonthQuotes;
            internal int RangeOfAWeekQuotes;
            internal int RangeOfADayQuotes;

        }
        static List<User> UserList = new List<User>();
        static int quoteDateIndex = -1;
        static DataTable dtData;
        private FormLoading frmLoading;
        static DateTime quotedDay;
        static DateTime fromDate;
        static DateTime toDate;
        static DateTime firstOfTheMonth;
        static DateTime yesterday;
        static DateTime today;
        static DateTime dayOneWeekAgo;
        static DateTime firstDayOfLastMonth;
        static DateTime lastDayOfLastMonth;
        static DateTime firstDayOfCurrentMonth;

        public FormReporting()
        {
            InitializeComponent();
        }

        private void FormReporting_Load(object sender, EventArgs e)
        {

        }

        private void FormReporting_Shown(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                GetAllQuotes();
                // Narrows the second column of the raw data grid, only when the service returned
                // more than one column.
                if (dgvReporting.Columns.Count > 1)
                    dgvReporting.Columns[1].Width = 35;
            }

            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private  void GetAllQuotes()
        {

            frmLoading = new FormLoading();
            frmLoading.Visible = true;
            frmLoading.Top = Top + 130;
            frmLoading.Left = Left + 50;
            frmLoading.lblInfo.Text = "Getting Report Data...";
            frmLoading.Refresh();
            // UserList is static and shared by every instance of this form, so it is rebuilt on
            // each load.
            UserList = new List<User>();

            // Gets all quotes for the year
            string from = "01/01/";
            string FromDate, toDate;
            FromDate = from+ DateTime.Now.Year.ToString();
            // The end date is tomorrow so quotes made today fall inside the range. Both dates are
            // sent as text, with the start in month/day order.
            toDate = DateTime.Now.AddDays(1).ToShortDateString();
            dtData = QRFrontDoorClient.GetAllQuotesByDateRange(FromDate, toDate);           
            if (dtData.Rows.Count > 0)
            {
                dgvReporting.Visible = true;
                dgvReporting.DataSource = dtData;
            }
            bool found = false;

            foreach (DataRow r in dtData.Rows)
            {
                found = false;
                // Start looping through the list to see if we already have their total to inc by 1.    
                for (int i = 0; i < UserList.Count; i++)
                {
                    // Grouping here needs an exact name match, while the range counts elsewhere
                    // only need the name to be contained in the cell.
                    if (UserList[i].Name == r[0].ToString()) // 0 is the column index for the users email address
                    {
                        UserList[i].Quotes++;
                        found = true;
                        break;
                    }
                }
                if (!found) // Not found it means we need to add a new User
                {
                    User u = new User();
                    u.Name = r[0].ToString();
                    u.Quotes = 1;
                    UserList.Add(u);
                }
            }
          
            // The get all quotes just populates the lifetime quote totals per user

            // Here we get current month, set dates for yesterdays, last week, day one week ago, etc.
            firstOfTheMonth = new DateTime(today.Year, today.Month, 1);
            // This sets today, yesterday, a week ago and last month's bounds, and reads the range
            // pickers into fromDate and toDate.
            SetDefaultRange();
            firstDayOfLastMonth = GetFirstDayOfLastMonth(firstOfTheMonth);
            lastDayOfLastMonth = GetLastDayOfLastMonth(firstOfTheMonth);       
            // The pickers default to the first of this month through today. GetDataByDateRange
            // reads them back through SetDefaultRange, so this must run before it.
            dateTimePickerRangeFrom.Value = firstOfTheMonth;
            dateTimePickerRangeTo.Value = today;
            // finds the index of where the actual quote date is located in the datatable returned from the web service
            GetDataByDateRange();
            GetQuotesByMonthByWeekByDay();

            // here we just add the records to the datagrid to visually see them..
            foreach (User r in UserList)
            {
                // The order of the values must match the six columns of dgvCount.
                string[] row = { r.Name, r.Quotes.ToString(), r.DateRangeQuotes.ToString(), r.RangeOfAMonthQuotes.ToString(), r.RangeOfAWeekQuotes.ToString(), r.RangeOfADayQuotes.ToString() };
                dgvCount.Rows.Add(row);
            }

            frmLoading.Visible = false;
        }
        

        private void GetDataByDateRange()
        {
          
            // Get the values from the date range option.
            SetDefaultRange();
            // If no column name contains "QuoteDate", the index passed in is returned unchanged,
            // which stays -1 on first use.
            quoteDateIndex = GetQuoteDateIndex(dtData, quoteDateIndex);
            // Reset the DateRangeQuotes to 0, so we get the correct count for the date range
            for (int i = 0; i < UserList.Count; i++)
            {
                UserList[i].DateRangeQuotes = 0; UserList[i].RangeOfAMonthQuotes = 0;
                UserList[i].RangeOfADayQuotes = 0;
                UserList[i].RangeOfAWeekQuotes = 0;
            }
            foreach (DataRow r in dtData.Rows)
            {
                // This parses with the current culture, so the service's date text has to match
                // the machine's date format.
                quotedDay = Convert.ToDateTime(r[quoteDateIndex].ToString());
                if (quotedDay >= fromDate && quotedDay <= toDate)
                {
                    for (int i = 0; i < UserList.Count; i++)
                    {
                        if (r[0].ToString().ToString().Contains(UserList[i].Name.ToString()))
                        {
                            UserList[i].DateRangeQuotes++;
                            // Setting i past the end stops the loop. Only the first user whose
                            // name is contained in the row's first column is counted.
                            i = UserList.Count;
                        }
                    }
                }
            }
        }

        private void ResetQuoteRangeNumbersToZero()
        {
            // Reset the quote totals to 0 again.
            for (int i = 0; i < UserList.Count; i++)
            {

                UserList[i].RangeOfAMonthQuotes = 0;
                UserList[i].RangeOfADayQuotes = 0;
                UserList[i].RangeOfAWeekQuotes = 0;
            }

        }

        private void GetQuotesByMonthByWeekByDay()
        {
            // The date column is looked up only once, and the found index is kept for later
            // refreshes.
            if (quoteDateIndex == -1)
            {
                quoteDateIndex = GetQuoteDateIndex(dtData, quoteDateIndex);
            }
            string dateString = yesterday.ToShortDateString();
            foreach (DataRow r in dtData.Rows)
            {
                quotedDay = Convert.ToDateTime(r[quoteDateIndex].ToString());
                // Greater than is used because a quote done during the day
                // would otherwise not be counted.
                if (quotedDay > toDate && quotedDay < toDate.AddDays(1) && quotedDay >= fromDate)
                {
                    for (int i = 0; i < UserList.Count; i++)
                    {
                        if (r[0].ToString().ToString().Contains(UserList[i].Name.ToString()))
                        {
                            UserList[i].DateRangeQuotes++;
                            i = UserList.Count;
                        }
                    }
                }
                
                // This gets yesterdays quote totals
                string quoteDay = r[quoteDateIndex].ToString();
                // Yesterday is matched by the text of the cell, not by its parsed value. The
                // cell's text must hold the same short date format as the current culture
                // produces.
                if (!string.IsNullOrEmpty(quoteDay) && quoteDay.Contains(dateString))
                {
                    GetYesterdaysQuotes(r);
                }
                // This gets last weeks quote totals
                if ((quotedDay > dayOneWeekAgo && quotedDay < today) || quotedDay.Date == today)
                {
                    GetAWeeksWorthOfQuotes(r);
                }
                // This gets last months quote totals
                if ((quotedDay > firstDayOfLastMonth) && (quotedDay < lastDayOfLastMonth.AddDays(1)))
                {
                    GetAMonthsWorthOfQuotes(r);
                }

                
            }
        }

        private void GetAMonthsWorthOfQuotes(DataRow r)
        {
            for (int i = 0; i < UserList.Count; i++)
            {
                if (r[0].ToString().Contains(UserList[i].Name.ToString()))
                {
                    UserList[i].RangeOfAMonthQuotes++;
                    i = UserList.Count;
                }
            }
        }

        private void GetAWeeksWorthOfQuotes(DataRow r)
        {
            for (int i = 0; i < UserList.Count; i++)
            {
                if (r[0].ToString().Contains(UserList[i].Name.ToString()))
                {
                    UserList[i].RangeOfAWeekQuotes++;
                    i = UserList.Count;
                }
            }
        }

        private  void GetYesterdaysQuotes(DataRow r)
        {

            for (int i = 0; i < UserList.Count; i++)
            {
                if (r[0].ToString().Contains(UserList[i].Name.ToString()))
                {
                    UserList[i].RangeOfADayQuotes++;
                    i = UserList.Count;
                }
            }
        }
        
        private void SetDefaultRange()
        {
            today = DateTime.Today; // get todays saved date
            firstOfTheMonth = new DateTime(today.Year, today.Month, 1);// first of the month
            firstDayOfLastMonth = GetFirstDayOfLastMonth(firstOfTheMonth);
            lastDayOfLastMonth = GetLastDayOfLastMonth(firstOfTheMonth);
            yesterday = GetYesterday();
            dayOneWeekAgo = GetLastWeek();
            // The pickers' dates are read and set as values: Mono's picker parses a set Text exactly in
            // the culture's short date pattern, which Program.Main sets to M/d/yyy (four digit years fail).
            fromDate = dateTimePickerRangeFrom.Value.Date;
            toDate = dateTimePickerRangeTo.Value.Date;
            dateTimePickerRangeFrom.Value = fromDate;
            dateTimePickerRangeTo.Value = toDate;
        }

        /// <summary>
        /// Given the first of a month, returns the last day of the month before, e.g. 01/03/2013
        /// gives 28/02/2013.
        /// </summary>
        DateTime GetLastDayOfLastMonth(DateTime month)
        {
            // Returns the day before the given first of the month. (i.e 01/12/2012 = 30/11/2012)
            return month.AddDays(-1);
        }

        DateTime GetYesterday()
        {
            return DateTime.Today.AddDays(-1);
        }

        DateTime GetLastWeek()
        {
            return DateTime.Today.AddDays(-7);
        }

        /// <summary>
        /// Given the first of a month, returns the first of the month before, e.g. 01/03/2013 gives
        /// 01/02/2013.
        /// </summary>
        DateTime GetFirstDayOfLastMonth(DateTime month)
        {
            return month.AddMonths(-1);
        }

        int GetQuoteDateIndex(DataTable dtData, int QuoteDateIndex)
        {
            // Gets the index of the date column
            for (int i = 0; i < dtData.Columns.Count; i++)
            {
                if (dtData.Columns[i].ToString().Contains("QuoteDate"))
                {
                    QuoteDateIndex = i;
                    i = dtData.Columns.Count;                   
                }
            }
            return QuoteDateIndex;
        }

        private void buttonReloadResults_Click(object sender, EventArgs e)
        {
            // Returns only when both pickers are empty. One empty picker still reaches the parse
            // below.
            if (string.IsNullOrEmpty(dateTimePickerRangeFrom.Text) && string.IsNullOrEmpty(dateTimePickerRangeTo.Text))
            {
                return;
            }
            fromDate = Convert.ToDateTime(dateTimePickerRangeFrom.Text);
            toDate = Convert.ToDateTime(dateTimePickerRangeTo.Text);

            // This zeroes all four range counts and recounts the chosen range.
            GetDataByDateRange();

            // Zeroes the month, week and day counts again before they are recounted, so a refresh
            // does not add to the old totals.
            ResetQuoteRangeNumbersToZero();

            // Gets the days, weeks , months worth of quotes to sync with the new date range quote totals
            GetQuotesByMonthByWeekByDay();

            // Loop through the users, adding the values to the correct row in the datagridview
            for (int i = 0; i < UserList.Count; i++)
            {
                string FindRow = null;
                FindRow = UserList[i].Name.ToString();

                for (int j = 0; j < dgvCount.Rows.Count; j++)
                {
                    // Rows are found by containment. A matched row is removed and re-added, which
                    // moves it to the end of the grid.
                    if (dgvCount.Rows[j].Cells[0].Value.ToString().Contains(FindRow))
                    {
                        dgvCount.Rows.RemoveAt(j);
                        string[] row = { UserList[i].Name.ToString(), UserList[i].Quotes.ToString(), 
                                           UserList[i].DateRangeQuotes.ToString(), UserList[i].RangeOfAMonthQuotes.ToString(),
                                         UserList[i].RangeOfAWeekQuotes.ToString(), UserList[i].RangeOfADayQuotes.ToString()};
                        dgvCount.Rows.Add(row);
                        j = dgvCount.Rows.Count;
                    }
                }
            }
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void buttonExport_Click_1(object sender, EventArgs e)
        {
            string report = "BelmeRo User,  LifeTime Quote Totals , Quotes By Date Range , Quotes Last Month , Quotes Last Week  , Quotes Yesterday" + Environment.NewLine;
            for (int i = 0; i < UserList.Count; i++)
            {
                // Names are written unquoted, so a comma inside a name would shift the columns.
                report += UserList[i].Name + " , " + UserList[i].Quotes.ToString() + ", " +
                    UserList[i].DateRangeQuotes.ToString() + ", " + UserList[i].RangeOfAMonthQuotes.ToString()
                    + ", " + UserList[i].RangeOfAWeekQuotes.ToString() + ", " + UserList[i].RangeOfADayQuotes.ToString() + "\r\n";
            }

            SaveFileDialog s = new SaveFileDialog();
            s.Filter = "Comma Separated Value File (*.csv)|*.csv";

            if (s.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The second argument false replaces an existing file instead of appending
                    // to it.
                    using (StreamWriter sw = new StreamWriter(s.FileName, false))
                    {
                        sw.WriteLine(report);
                    }
                    // Opens the saved file with whatever program the system links to .csv.
                    System.Diagnostics.Process.Start(s.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(new Form { TopMost = true }, ex.Message, "Error Saving File",
                      MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }        
        }
  

    }
}

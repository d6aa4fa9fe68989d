-- Master rows the screens need.

INSERT INTO DepartmentMaster (DeptID, DepartmentName) VALUES
  (1, 'Revenue Department'), (2, 'Health Department'), (3, 'Higher Education Department'),
  (4, 'Public Works Department'), (5, 'Power Development Department'), (6, 'Rural Development Department'),
  (7, 'Forest Department'), (332, 'Other Department');

INSERT INTO RegionMaster (RegionCode, RegionName) VALUES ('1', 'Jammu'), ('2', 'Kashmir');

INSERT INTO DistrictMaster (DistrictCode, DistrictName, StateCode, RegionCode) VALUES
  ('1', 'Jammu', '01', '1'), ('2', 'Kathua', '01', '1'), ('3', 'Udhampur', '01', '1'),
  ('4', 'Srinagar', '01', '2'), ('5', 'Anantnag', '01', '2'), ('6', 'Baramulla', '01', '2');

INSERT INTO StatusMaster (StatusID, StatusName) VALUES
  (1, 'Grievance Submitted'), (2, 'Grievance Forwarded to Admin1'), (3, 'Grievance Sent back to CHT'),
  (4, 'Grievance Disposed'), (5, 'Grievance Rejected');

INSERT INTO G2GUsers (UserID, Username, FirstName, LastName, Email, HomePage, Roles, Role, Department, DeskType, DistrictCode, RegionCode) VALUES
  ('SuperAdmin', 'SuperAdmin', 'Super', 'Admin', 'superadmin@portal.local', '/WebApp/G2G/RENVARIO/OISFG2GDashboard.aspx', 'Admin', 'Admin', 0, '', '', '0'),
  ('Clerk', 'Clerk', 'Grievance', 'Clerk', 'clerk@portal.local', '/WebApp/G2G/DeptSummary.aspx', 'Desk1', 'Clerk', 0, 'Desk1', '', '0'),
  ('DeptUser1', 'DeptUser1', 'Revenue', 'Officer', 'deptuser1@portal.local', '/WebApp/G2G/G2GDeptDashboard.aspx', 'Desk2', 'DeptUser', 1, 'Desk2', '', '0'),
  ('DeptUser2', 'DeptUser2', 'Health', 'Officer', 'deptuser2@portal.local', '/WebApp/G2G/G2GDeptDashboard.aspx', 'Desk2', 'DeptUser', 2, 'Desk2', '', '0'),
  ('DCJammu', 'DCJammu', 'DC', 'Jammu', 'dcjammu@portal.local', '/WebApp/Kiosk/Grievance/GrievanceForm.aspx', 'Desk3', 'DC', 1, 'Desk3', '1', '1'),
  ('DCSubJammu', 'DCSubJammu', 'Tehsildar', 'Jammu', 'dcsubjammu@portal.local', '/WebApp/G2G/DCSubUser.aspx', 'Desk4', 'DCSubUser', 1, 'Desk4', '1', '1'),
  ('CALLEXECUTIVE1', 'CALLEXECUTIVE1', 'Call', 'Executive', 'callexecutive1@portal.local', '/WebApp/Kiosk/Grievance/GrievanceForm.aspx', 'Desk5', 'CallCentre', 0, 'Desk5', '', '0'),
  ('AS.HigherEducation', 'AS.HigherEducation', 'Administrative', 'Secretary', 'as.he@portal.local', '/LTGDashboard.aspx', 'Desk1', 'AS', 3, 'Desk1', '', '0'),
  ('Citizen1', 'Citizen1', 'Test', 'Citizen', 'citizen1@portal.local', '/Default.aspx', 'Citizen', 'Citizen', 0, '', '', '0');

-- The LTG dashboard and the department age-pendency report (G2GDashboardBLL.GetDeptData).

DELIMITER //

-- The dashboard figures of the flag, from the stored grievances (created between FromDate and ToDate when given);
-- for an "AS." user only those of the user's department. Pending = Submitted, Forwarded or Sent back (status 1..3).
CREATE PROCEDURE GetDeptDataSP(IN Flag VARCHAR(5), IN LoginID VARCHAR(50), IN FromDate VARCHAR(30), IN ToDate VARCHAR(30))
BEGIN
  DECLARE UserDept VARCHAR(50) DEFAULT IF(LoginID LIKE '%AS.%', IFNULL(UserDepartment(LoginID), ''), '');
  DROP TEMPORARY TABLE IF EXISTS DeptDataG;
  CREATE TEMPORARY TABLE DeptDataG AS
    SELECT g.Department, g.DistrictCode, g.GrievanceType, g.Status, g.CreatedOn, g.Status IN (1, 2, 3) AS Pending,
           DATEDIFF(CURDATE(), g.CreatedOn) AS Age
    FROM GrievanceDetails g
    WHERE (UserDept = '' OR g.Department = UserDept)
      AND (IFNULL(FromDate, '') = '' OR DATE(g.CreatedOn) >= FromDate)
      AND (IFNULL(ToDate, '') = '' OR DATE(g.CreatedOn) <= ToDate);

  IF Flag IN ('0', '13') THEN
    SELECT COUNT(*) AS `Total Applications`, COUNT(IF(g.Pending, 1, NULL)) AS `Open Applications`,
           COUNT(IF(g.Status = 4, 1, NULL)) AS `Close  Applications`, COUNT(IF(g.Status = 5, 1, NULL)) AS `Rejected Applications`,
           IFNULL(ROUND(100 * COUNT(IF(g.Status = 4, 1, NULL)) / COUNT(*), 2), 0) AS `Disposal Percentage`
    FROM DeptDataG g;
  -- The best (2, 11) or the worst (3, 12) six departments by pendency.
  ELSEIF Flag IN ('2', '3', '11', '12') THEN
    SELECT d.DepartmentName AS `Department`, ROUND(100 * SUM(g.Pending) / COUNT(*), 2) AS `Pendency %`
    FROM DeptDataG g JOIN DepartmentMaster d ON d.DeptID = g.Department
    GROUP BY d.DeptID, d.DepartmentName
    ORDER BY IF(Flag IN ('2', '11'), 1, -1) * SUM(g.Pending) / COUNT(*), d.DepartmentName LIMIT 6;
  -- The best (5) or the worst (6) five districts by pendency.
  ELSEIF Flag IN ('5', '6') THEN
    SELECT dm.DistrictName AS `District`, ROUND(100 * SUM(g.Pending) / COUNT(*), 2) AS `Pendency %`
    FROM DeptDataG g JOIN DistrictMaster dm ON dm.DistrictCode = g.DistrictCode
    GROUP BY dm.DistrictCode, dm.DistrictName
    ORDER BY IF(Flag = '5', 1, -1) * SUM(g.Pending) / COUNT(*), dm.DistrictName LIMIT 5;
  -- Reverted: rejected back to the citizen (status 5).
  ELSEIF Flag = '7' THEN
    SELECT YEAR(g.CreatedOn) AS GrievanceYear, COUNT(*) AS `Total Grievances`, COUNT(IF(g.Status = 4, 1, NULL)) AS `Disposed`,
           COUNT(IF(g.Status = 5, 1, NULL)) AS `Grievance Reverted`, COUNT(IF(g.Pending, 1, NULL)) AS `Pending`
    FROM DeptDataG g GROUP BY YEAR(g.CreatedOn) ORDER BY GrievanceYear;
  ELSEIF Flag = '8' THEN
    SELECT DATE_FORMAT(g.CreatedOn, '%b') AS GrievanceMonth, YEAR(g.CreatedOn) AS GrievanceYear, COUNT(*) AS `Total Grievances`
    FROM DeptDataG g GROUP BY YEAR(g.CreatedOn), MONTH(g.CreatedOn) ORDER BY YEAR(g.CreatedOn), MONTH(g.CreatedOn);
  -- The age of the pending grievances per department, most pending first; the report of all departments numbers its rows.
  ELSEIF Flag IN ('9', '15') THEN
    DROP TEMPORARY TABLE IF EXISTS DeptAgeG;
    CREATE TEMPORARY TABLE DeptAgeG AS
      SELECT d.DepartmentName AS `Department`, COUNT(*) AS `Total`, COUNT(IF(g.Status = 4, 1, NULL)) AS `Disposed`,
             COUNT(IF(g.Status = 5, 1, NULL)) AS `Rejected`, COUNT(IF(g.Pending AND g.Age <= 15, 1, NULL)) AS `Pending 0-15 Days`,
             COUNT(IF(g.Pending AND g.Age BETWEEN 16 AND 30, 1, NULL)) AS `Pending 16-30 Days`,
             COUNT(IF(g.Pending AND g.Age > 30, 1, NULL)) AS `Pending above 30 Days`, SUM(g.Pending) AS `Pending`
      FROM DeptDataG g JOIN DepartmentMaster d ON d.DeptID = g.Department
      GROUP BY d.DeptID, d.DepartmentName;
    IF Flag = '9' THEN
      SELECT ROW_NUMBER() OVER (ORDER BY a.`Pending` DESC, a.`Department`) AS `S.No`, a.* FROM DeptAgeG a ORDER BY `S.No`;
    ELSE
      SELECT a.* FROM DeptAgeG a ORDER BY a.`Pending` DESC, a.`Department`;
    END IF;
  -- Each grievance type's share of the typed grievances (16), and its count (17).
  ELSEIF Flag IN ('16', '17') THEN
    SELECT t.GrievanceName, t.GrievanceName AS GrievanceType, COUNT(*) AS TotalGrievances,
           ROUND(100 * COUNT(*) / SUM(COUNT(*)) OVER (), 2) AS `Complaint %`
    FROM DeptDataG g JOIN GrievanceTypeMaster t ON t.GrievanceID = g.GrievanceType
    GROUP BY t.GrievanceID, t.GrievanceName ORDER BY t.GrievanceID;
  END IF;
END //

DELIMITER ;

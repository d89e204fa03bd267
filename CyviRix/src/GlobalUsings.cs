global using QRFrontDoor = CyviRix.EllaNia; // the front-door service reference's namespace under its old name
global using CF = CyviRix.CommonFunctions; // CF is the short name of CommonFunctions

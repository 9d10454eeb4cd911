-- The Perfect Marriage database, in PostgreSQL: the tables that the site's SQL names, and its stored
-- procedures as functions, which the SQL Server stand-in calls with named arguments.
CREATE TABLE Registration (
    id serial PRIMARY KEY, email text, password text, profile text, gender text,
    contact text, txtImagePath text, FirstName text, LastName text, DateOfBirth date, Community text,
    Religion text, MotherTongue text, CountryId int, StateId int, CityId int, MaritalStatus text,
    EducationLevel text, EducationField text, WorkWith text, Designation text, AnnualIncome text, Diet text,
    Height text, Smoke text, Drink text, Disability text, About text);
CREATE TABLE LogedInUsers (UserID int PRIMARY KEY REFERENCES Registration, DataEntryStatus int NOT NULL DEFAULT 0);
CREATE TABLE PartnerPreference (
    UserId int PRIMARY KEY REFERENCES Registration, Gender text, Community text, Religion text,
    MotherTongue text, CountryId int, StateId int, CityId int, MaritalStatus text, EducationLevel text,
    EducationField text, Diet text, Height text, PAgeFrom int, PAgeTo int);
CREATE TABLE countries (id serial PRIMARY KEY, name text NOT NULL);
CREATE TABLE states (id serial PRIMARY KEY, name text NOT NULL, country_id int NOT NULL REFERENCES countries);
CREATE TABLE cities (id serial PRIMARY KEY, name text NOT NULL, state_id int NOT NULL REFERENCES states);
CREATE TABLE tblMessage (
    id serial PRIMARY KEY, UserID int NOT NULL REFERENCES Registration, ToUserID int NOT NULL REFERENCES Registration,
    Message text NOT NULL, dteEntryDate timestamp NOT NULL DEFAULT now());
CREATE TABLE PaymentType (paymentTypeId serial PRIMARY KEY, PaymentTypeName text NOT NULL, paymentAmount int NOT NULL, DaysAllowed int NOT NULL);
CREATE TABLE tblPayment (
    UserId int PRIMARY KEY REFERENCES Registration, paymentTypeId int NOT NULL REFERENCES PaymentType,
    paymentAmount int, ExpiryDate date, ExpiryKey int);
CREATE TABLE Admin (UserName text PRIMARY KEY, Password text NOT NULL);

-- SQL Server joins text with +.
CREATE OPERATOR + (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat);

INSERT INTO countries (name) VALUES ('India'), ('Pakistan'), ('United Kingdom');
INSERT INTO states (name, country_id) VALUES ('Punjab', 1), ('Maharashtra', 1), ('Sindh', 2), ('Punjab', 2), ('England', 3), ('Scotland', 3);
INSERT INTO cities (name, state_id) VALUES ('Amritsar', 1), ('Ludhiana', 1), ('Mumbai', 2), ('Pune', 2), ('Karachi', 3),
    ('Hyderabad', 3), ('Lahore', 4), ('Rawalpindi', 4), ('London', 5), ('Manchester', 5), ('Edinburgh', 6), ('Glasgow', 6);
INSERT INTO PaymentType (PaymentTypeName, paymentAmount, DaysAllowed) VALUES ('Prepaid', 500, 30), ('Friendly', 1500, 90), ('Love', 2500, 180), ('Partner', 4000, 365);

-- A member as the pages show one: the date of birth as yyyy-MM-dd, and the age it gives.
CREATE VIEW Profiles AS
    SELECT r.*, to_char(r.DateOfBirth, 'YYYY-MM-DD') AS DOB, date_part('year', age(r.DateOfBirth))::int AS Age FROM Registration r;

CREATE FUNCTION spGetProfileData(UserID int) RETURNS SETOF Profiles LANGUAGE sql AS $$
    SELECT * FROM Profiles WHERE id = $1 $$;
CREATE FUNCTION spGetProfilesPreviewList(UserID int) RETURNS SETOF Profiles LANGUAGE sql AS $$
    SELECT * FROM Profiles WHERE id <> $1 ORDER BY id $$;
CREATE FUNCTION spGetProfilesSearchResult(UserID int, Religion text, MotherTongue text, MaritalStatus text, AgeFrom int, AgeTo int)
    RETURNS SETOF Profiles LANGUAGE sql AS $$
    SELECT * FROM Profiles WHERE id <> $1 AND Religion = $2 AND MotherTongue = $3 AND MaritalStatus = $4 AND Age BETWEEN $5 AND $6 ORDER BY id $$;
CREATE FUNCTION spUpdateMyProfile(UserID int, DateOfBirth date, MaritalStatus text, Height text, Diet text, Drink text, Smoke text,
    Disability text, Religion text, Community text, MotherTongue text, About text, txtImagePath text) RETURNS void LANGUAGE sql AS $$
    UPDATE Registration SET DateOfBirth = $2, MaritalStatus = $3, Height = $4, Diet = $5, Drink = $6, Smoke = $7, Disability = $8,
        Religion = $9, Community = $10, MotherTongue = $11, About = $12, txtImagePath = coalesce(nullif($13, ''), txtImagePath)
    WHERE id = $1 $$;

CREATE FUNCTION spGetMyPartnerPreference(UserID int) RETURNS SETOF PartnerPreference LANGUAGE sql AS $$
    SELECT * FROM PartnerPreference WHERE UserId = $1 $$;
CREATE FUNCTION spUpdateMyPartnerPreference(UserID int, PAgeFrom int, PAgeTo int, Height text, Religion text, Community text,
    MotherTongue text, MaritalStatus text, EducationLevel text, EducationField text) RETURNS void LANGUAGE sql AS $$
    INSERT INTO PartnerPreference (UserId, PAgeFrom, PAgeTo, Height, Religion, Community, MotherTongue, MaritalStatus, EducationLevel, EducationField)
    VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10)
    ON CONFLICT (UserId) DO UPDATE SET PAgeFrom = $2, PAgeTo = $3, Height = $4, Religion = $5, Community = $6, MotherTongue = $7,
        MaritalStatus = $8, EducationLevel = $9, EducationField = $10 $$;

-- A new member, with the row that SignIn marks; gives the member's id.
CREATE FUNCTION spAddRegistration(email text, password text, profile text, gender text, contact text, txtImagePath text,
    FirstName text, LastName text, DateOfBirth date, Community text, Religion text, MotherTongue text, CountryId int, StateId int,
    CityId int, MaritalStatus text, EducationLevel text, EducationField text, WorkWith text, Designation text, AnnualIncome text,
    Diet text, Height text, Smoke text, Drink text, Disability text, About text) RETURNS int LANGUAGE sql AS $$
    WITH member AS (INSERT INTO Registration VALUES (DEFAULT, $1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15,
        $16, $17, $18, $19, $20, $21, $22, $23, $24, $25, $26, $27) RETURNING id)
    INSERT INTO LogedInUsers (UserID) SELECT id FROM member RETURNING UserID $$;
CREATE FUNCTION spAddPartnerPreference(UserId int, Gender text, Community text, Religion text, MotherTongue text, CountryId int,
    StateId int, CityId int, MaritalStatus text, EducationLevel text, EducationField text, Diet text, Height text, PAgeFrom int,
    PAgeTo int) RETURNS void LANGUAGE sql AS $$
    INSERT INTO PartnerPreference VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15) $$;

CREATE FUNCTION spAdminCheck("user" text, pass text) RETURNS SETOF Admin LANGUAGE sql AS $$
    SELECT * FROM Admin WHERE UserName = $1 AND Password = $2 $$;
-- The members with their plan: its type, amount, and the day it runs out (ExpiryKey days after ExpiryDate).
CREATE FUNCTION GetRegisteredUsers() RETURNS TABLE (id int, Name text, email text, contact text, PaymentTypeName text, paymentAmount int, Expiry date)
    LANGUAGE sql AS $$
    SELECT r.id, concat_ws(' ', r.FirstName, r.LastName), r.email, r.contact, t.PaymentTypeName, p.paymentAmount, p.ExpiryDate + p.ExpiryKey
    FROM Registration r LEFT JOIN tblPayment p ON p.UserId = r.id LEFT JOIN PaymentType t ON t.paymentTypeId = p.paymentTypeId ORDER BY r.id $$;
